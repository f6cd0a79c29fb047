namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmConsultaAutorizacionMRE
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DgFicha = new System.Windows.Forms.DataGridView();
            this.nIdAutorizacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdPersona = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdTipoDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sPrimerApellido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSegundoApellido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNombres = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSexo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaNacimiento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdPaisNacionalidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sTipoMovimiento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaMovimiento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdConsulta = new System.Windows.Forms.Button();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.TabDocumento = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.ctlTipoDocumento = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.lblTipoDocumento = new System.Windows.Forms.Label();
            this.ctlNumeroDocumento = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.TabDatos = new System.Windows.Forms.TabPage();
            this.ctlAproximadoNombres = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtPaterno = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.TxtNombre = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.TxtMaterno = new Torbeto.Sim.Interfaz.Comun.Texto();
            ((System.ComponentModel.ISupportInitialize)(this.DgFicha)).BeginInit();
            this.TabControl.SuspendLayout();
            this.TabDocumento.SuspendLayout();
            this.TabDatos.SuspendLayout();
            this.SuspendLayout();
            // 
            // DgFicha
            // 
            this.DgFicha.AllowUserToAddRows = false;
            this.DgFicha.AllowUserToDeleteRows = false;
            this.DgFicha.AllowUserToResizeColumns = false;
            this.DgFicha.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.DgFicha.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DgFicha.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DgFicha.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgFicha.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DgFicha.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgFicha.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nIdAutorizacion,
            this.nIdPersona,
            this.sIdTipoDocumento,
            this.sNumeroDocumento,
            this.sPrimerApellido,
            this.sSegundoApellido,
            this.sNombres,
            this.sSexo,
            this.dFechaNacimiento,
            this.sIdPaisNacionalidad,
            this.sTipoMovimiento,
            this.dFechaMovimiento});
            this.DgFicha.Location = new System.Drawing.Point(233, 12);
            this.DgFicha.MultiSelect = false;
            this.DgFicha.Name = "DgFicha";
            this.DgFicha.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Aquamarine;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgFicha.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DgFicha.RowHeadersVisible = false;
            this.DgFicha.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgFicha.Size = new System.Drawing.Size(745, 284);
            this.DgFicha.TabIndex = 1;
            // 
            // nIdAutorizacion
            // 
            this.nIdAutorizacion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nIdAutorizacion.DataPropertyName = "nIdAutorizacion";
            this.nIdAutorizacion.HeaderText = "nIdAutorizacion";
            this.nIdAutorizacion.Name = "nIdAutorizacion";
            this.nIdAutorizacion.ReadOnly = true;
            this.nIdAutorizacion.Visible = false;
            // 
            // nIdPersona
            // 
            this.nIdPersona.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nIdPersona.DataPropertyName = "nIdPersona";
            this.nIdPersona.HeaderText = "nIdPersona";
            this.nIdPersona.Name = "nIdPersona";
            this.nIdPersona.ReadOnly = true;
            this.nIdPersona.Visible = false;
            // 
            // sIdTipoDocumento
            // 
            this.sIdTipoDocumento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdTipoDocumento.DataPropertyName = "sIdTipoDocumento";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sIdTipoDocumento.DefaultCellStyle = dataGridViewCellStyle4;
            this.sIdTipoDocumento.HeaderText = "TipoDocumento";
            this.sIdTipoDocumento.Name = "sIdTipoDocumento";
            this.sIdTipoDocumento.ReadOnly = true;
            this.sIdTipoDocumento.Visible = false;
            // 
            // sNumeroDocumento
            // 
            this.sNumeroDocumento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNumeroDocumento.DataPropertyName = "sNumeroDocumento";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sNumeroDocumento.DefaultCellStyle = dataGridViewCellStyle5;
            this.sNumeroDocumento.HeaderText = "NúmeroDocumento";
            this.sNumeroDocumento.Name = "sNumeroDocumento";
            this.sNumeroDocumento.ReadOnly = true;
            this.sNumeroDocumento.Visible = false;
            // 
            // sPrimerApellido
            // 
            this.sPrimerApellido.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sPrimerApellido.DataPropertyName = "sPrimerApellido";
            this.sPrimerApellido.HeaderText = "Paterno";
            this.sPrimerApellido.Name = "sPrimerApellido";
            this.sPrimerApellido.ReadOnly = true;
            this.sPrimerApellido.Width = 75;
            // 
            // sSegundoApellido
            // 
            this.sSegundoApellido.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sSegundoApellido.DataPropertyName = "sSegundoApellido";
            this.sSegundoApellido.HeaderText = "Materno";
            this.sSegundoApellido.Name = "sSegundoApellido";
            this.sSegundoApellido.ReadOnly = true;
            this.sSegundoApellido.Width = 78;
            // 
            // sNombres
            // 
            this.sNombres.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNombres.DataPropertyName = "sNombres";
            this.sNombres.HeaderText = "Nombres";
            this.sNombres.Name = "sNombres";
            this.sNombres.ReadOnly = true;
            this.sNombres.Width = 83;
            // 
            // sSexo
            // 
            this.sSexo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sSexo.DataPropertyName = "sSexo";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sSexo.DefaultCellStyle = dataGridViewCellStyle6;
            this.sSexo.HeaderText = "Sexo";
            this.sSexo.Name = "sSexo";
            this.sSexo.ReadOnly = true;
            this.sSexo.Width = 60;
            // 
            // dFechaNacimiento
            // 
            this.dFechaNacimiento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dFechaNacimiento.DataPropertyName = "dFechaNacimiento";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "d";
            dataGridViewCellStyle7.NullValue = null;
            this.dFechaNacimiento.DefaultCellStyle = dataGridViewCellStyle7;
            this.dFechaNacimiento.HeaderText = "Nacimiento";
            this.dFechaNacimiento.Name = "dFechaNacimiento";
            this.dFechaNacimiento.ReadOnly = true;
            this.dFechaNacimiento.Width = 95;
            // 
            // sIdPaisNacionalidad
            // 
            this.sIdPaisNacionalidad.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdPaisNacionalidad.DataPropertyName = "sIdPaisNacionalidad";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sIdPaisNacionalidad.DefaultCellStyle = dataGridViewCellStyle8;
            this.sIdPaisNacionalidad.HeaderText = "PaisNacimiento";
            this.sIdPaisNacionalidad.Name = "sIdPaisNacionalidad";
            this.sIdPaisNacionalidad.ReadOnly = true;
            this.sIdPaisNacionalidad.Width = 119;
            // 
            // sTipoMovimiento
            // 
            this.sTipoMovimiento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sTipoMovimiento.DataPropertyName = "sTipoMovimiento";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sTipoMovimiento.DefaultCellStyle = dataGridViewCellStyle9;
            this.sTipoMovimiento.HeaderText = "TipoMovimiento";
            this.sTipoMovimiento.Name = "sTipoMovimiento";
            this.sTipoMovimiento.ReadOnly = true;
            this.sTipoMovimiento.Width = 120;
            // 
            // dFechaMovimiento
            // 
            this.dFechaMovimiento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dFechaMovimiento.DataPropertyName = "dFechaMovimiento";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Format = "d";
            dataGridViewCellStyle10.NullValue = null;
            this.dFechaMovimiento.DefaultCellStyle = dataGridViewCellStyle10;
            this.dFechaMovimiento.HeaderText = "FechaMovimiento";
            this.dFechaMovimiento.Name = "dFechaMovimiento";
            this.dFechaMovimiento.ReadOnly = true;
            this.dFechaMovimiento.Width = 130;
            // 
            // CmdConsulta
            // 
            this.CmdConsulta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdConsulta.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.BuscaPersona;
            this.CmdConsulta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdConsulta.Location = new System.Drawing.Point(119, 256);
            this.CmdConsulta.Name = "CmdConsulta";
            this.CmdConsulta.Size = new System.Drawing.Size(108, 38);
            this.CmdConsulta.TabIndex = 2;
            this.CmdConsulta.Text = "Consultar";
            this.CmdConsulta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CmdConsulta.UseVisualStyleBackColor = true;
            this.CmdConsulta.Click += new System.EventHandler(this.CmdConsulta_Click);
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.TabDocumento);
            this.TabControl.Controls.Add(this.TabDatos);
            this.TabControl.Location = new System.Drawing.Point(12, 12);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(215, 227);
            this.TabControl.TabIndex = 3;
            this.TabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            // 
            // TabDocumento
            // 
            this.TabDocumento.BackColor = System.Drawing.Color.AliceBlue;
            this.TabDocumento.Controls.Add(this.label3);
            this.TabDocumento.Controls.Add(this.ctlTipoDocumento);
            this.TabDocumento.Controls.Add(this.lblTipoDocumento);
            this.TabDocumento.Controls.Add(this.ctlNumeroDocumento);
            this.TabDocumento.Location = new System.Drawing.Point(4, 24);
            this.TabDocumento.Name = "TabDocumento";
            this.TabDocumento.Padding = new System.Windows.Forms.Padding(3);
            this.TabDocumento.Size = new System.Drawing.Size(207, 199);
            this.TabDocumento.TabIndex = 0;
            this.TabDocumento.Text = "Documentos";
            this.TabDocumento.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(17, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 15);
            this.label3.TabIndex = 13;
            this.label3.Text = "&Número Documento:";
            // 
            // ctlTipoDocumento
            // 
            this.ctlTipoDocumento.BackColor = System.Drawing.SystemColors.Window;
            this.ctlTipoDocumento.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlTipoDocumento.DisplayMember = "IdDocumento";
            this.ctlTipoDocumento.DisplayMember2 = "Descripcion";
            this.ctlTipoDocumento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlTipoDocumento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlTipoDocumento.ForeColor = System.Drawing.Color.Navy;
            this.ctlTipoDocumento.FormattingEnabled = true;
            this.ctlTipoDocumento.Location = new System.Drawing.Point(19, 32);
            this.ctlTipoDocumento.MostrarListaAlEntrar = true;
            this.ctlTipoDocumento.Name = "ctlTipoDocumento";
            this.ctlTipoDocumento.Size = new System.Drawing.Size(153, 24);
            this.ctlTipoDocumento.TabIndex = 10;
            this.ctlTipoDocumento.ValueMember = "IdDocumento";
            // 
            // lblTipoDocumento
            // 
            this.lblTipoDocumento.AutoSize = true;
            this.lblTipoDocumento.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoDocumento.Location = new System.Drawing.Point(16, 14);
            this.lblTipoDocumento.Name = "lblTipoDocumento";
            this.lblTipoDocumento.Size = new System.Drawing.Size(101, 15);
            this.lblTipoDocumento.TabIndex = 9;
            this.lblTipoDocumento.Text = "&Tipo Documento:";
            // 
            // ctlNumeroDocumento
            // 
            this.ctlNumeroDocumento.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNumeroDocumento.Comment = "";
            this.ctlNumeroDocumento.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNumeroDocumento.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNumeroDocumento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.ctlNumeroDocumento.Location = new System.Drawing.Point(19, 79);
            this.ctlNumeroDocumento.Margin = new System.Windows.Forms.Padding(4);
            this.ctlNumeroDocumento.Name = "ctlNumeroDocumento";
            this.ctlNumeroDocumento.Size = new System.Drawing.Size(153, 22);
            this.ctlNumeroDocumento.TabIndex = 12;
            // 
            // TabDatos
            // 
            this.TabDatos.BackColor = System.Drawing.Color.AliceBlue;
            this.TabDatos.Controls.Add(this.ctlAproximadoNombres);
            this.TabDatos.Controls.Add(this.label10);
            this.TabDatos.Controls.Add(this.label2);
            this.TabDatos.Controls.Add(this.label4);
            this.TabDatos.Controls.Add(this.TxtPaterno);
            this.TabDatos.Controls.Add(this.TxtNombre);
            this.TabDatos.Controls.Add(this.TxtMaterno);
            this.TabDatos.Location = new System.Drawing.Point(4, 24);
            this.TabDatos.Name = "TabDatos";
            this.TabDatos.Padding = new System.Windows.Forms.Padding(3);
            this.TabDatos.Size = new System.Drawing.Size(207, 199);
            this.TabDatos.TabIndex = 1;
            this.TabDatos.Text = "Nombres";
            this.TabDatos.UseVisualStyleBackColor = true;
            // 
            // ctlAproximadoNombres
            // 
            this.ctlAproximadoNombres.AutoSize = true;
            this.ctlAproximadoNombres.BackColor = System.Drawing.Color.Transparent;
            this.ctlAproximadoNombres.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ctlAproximadoNombres.Location = new System.Drawing.Point(98, 169);
            this.ctlAproximadoNombres.Name = "ctlAproximadoNombres";
            this.ctlAproximadoNombres.Size = new System.Drawing.Size(92, 19);
            this.ctlAproximadoNombres.TabIndex = 16;
            this.ctlAproximadoNombres.Text = "Apr&oximado";
            this.ctlAproximadoNombres.TabStop = false;
            this.ctlAproximadoNombres.UseVisualStyleBackColor = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(7, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 15);
            this.label10.TabIndex = 6;
            this.label10.Tag = "0";
            this.label10.Text = "Paterno";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(7, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 15);
            this.label2.TabIndex = 8;
            this.label2.Tag = "0";
            this.label2.Text = "Materno";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(7, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 15);
            this.label4.TabIndex = 10;
            this.label4.Tag = "0";
            this.label4.Text = "Nombres";
            // 
            // TxtPaterno
            // 
            this.TxtPaterno.BackColorFocus = System.Drawing.Color.Empty;
            this.TxtPaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtPaterno.Comment = "";
            this.TxtPaterno.DisabledBackColor = System.Drawing.Color.Empty;
            this.TxtPaterno.DisabledForeColor = System.Drawing.Color.Empty;
            this.TxtPaterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPaterno.Location = new System.Drawing.Point(6, 26);
            this.TxtPaterno.MaxLength = 30;
            this.TxtPaterno.Name = "TxtPaterno";
            this.TxtPaterno.Size = new System.Drawing.Size(190, 21);
            this.TxtPaterno.TabIndex = 2;
            this.TxtPaterno.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Letras;
            // 
            // TxtNombre
            // 
            this.TxtNombre.BackColor = System.Drawing.SystemColors.Window;
            this.TxtNombre.BackColorFocus = System.Drawing.Color.Empty;
            this.TxtNombre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtNombre.Comment = "";
            this.TxtNombre.DisabledBackColor = System.Drawing.Color.Empty;
            this.TxtNombre.DisabledForeColor = System.Drawing.Color.Empty;
            this.TxtNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNombre.Location = new System.Drawing.Point(6, 118);
            this.TxtNombre.MaxLength = 30;
            this.TxtNombre.Name = "TxtNombre";
            this.TxtNombre.Size = new System.Drawing.Size(190, 21);
            this.TxtNombre.TabIndex = 4;
            this.TxtNombre.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Letras;
            // 
            // TxtMaterno
            // 
            this.TxtMaterno.BackColor = System.Drawing.SystemColors.Window;
            this.TxtMaterno.BackColorFocus = System.Drawing.Color.Empty;
            this.TxtMaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtMaterno.Comment = "";
            this.TxtMaterno.DisabledBackColor = System.Drawing.Color.Empty;
            this.TxtMaterno.DisabledForeColor = System.Drawing.Color.Empty;
            this.TxtMaterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtMaterno.Location = new System.Drawing.Point(6, 73);
            this.TxtMaterno.MaxLength = 30;
            this.TxtMaterno.Name = "TxtMaterno";
            this.TxtMaterno.Size = new System.Drawing.Size(190, 21);
            this.TxtMaterno.TabIndex = 3;
            this.TxtMaterno.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Letras;
            // 
            // FrmConsultaAutorizacionMRE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(990, 306);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.DgFicha);
            this.Controls.Add(this.CmdConsulta);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConsultaAutorizacionMRE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consulta Autorización MRE";
            this.Load += new System.EventHandler(this.FrmConsultaAutorizacionMRE_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgFicha)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.TabDocumento.ResumeLayout(false);
            this.TabDocumento.PerformLayout();
            this.TabDatos.ResumeLayout(false);
            this.TabDatos.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.DataGridView DgFicha;
        private System.Windows.Forms.Button CmdConsulta;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage TabDocumento;
        private System.Windows.Forms.Label label3;
        public Combox ctlTipoDocumento;
        private System.Windows.Forms.Label lblTipoDocumento;
        private Texto ctlNumeroDocumento;
        private System.Windows.Forms.TabPage TabDatos;
        private System.Windows.Forms.CheckBox ctlAproximadoNombres;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private Texto TxtPaterno;
        private Texto TxtNombre;
        private Texto TxtMaterno;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdAutorizacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdPersona;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdTipoDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn sPrimerApellido;
        private System.Windows.Forms.DataGridViewTextBoxColumn sSegundoApellido;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNombres;
        private System.Windows.Forms.DataGridViewTextBoxColumn sSexo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaNacimiento;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdPaisNacionalidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTipoMovimiento;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaMovimiento;
    }
}
