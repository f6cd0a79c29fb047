namespace Torbeto.Sim.Interfaz.Inm.UserControls {
    public partial class UserEtapas : System.Windows.Forms.UserControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.grpDatosEtapa = new System.Windows.Forms.GroupBox();
            this.ctlNomOperadorFin = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdRegistrarEtapa = new System.Windows.Forms.Button();
            this.cmdAprobarEtapa = new System.Windows.Forms.Button();
            this.gridEtapasTramite = new Torbeto.Sim.Interfaz.Comun.UserControls.Grid(this.components);
            this.numeroTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreEtapaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraInicioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraFinDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreUsrIniciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.estadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.observacionesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nombreUsrFinalizaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreRepresentanteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreGaranteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loginUsrIniciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loginUsrFinalizaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idEtapaTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idEtapaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idGaranteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idRepresentanteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUsrIniciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUsrFinalizaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idEtapaAnteriorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EtapasBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label120 = new System.Windows.Forms.Label();
            this.grpGarante = new System.Windows.Forms.GroupBox();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.cmdAsociarGarEtapa = new System.Windows.Forms.Button();
            this.ctlDocumentoGarEtapa = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.cmdQuitaGarEtapa = new System.Windows.Forms.Button();
            this.ctlNacGarEtapa = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.cmdFichaGarEtapa = new System.Windows.Forms.Button();
            this.label69 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.ctlNombreGarEtapa = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlNomEtapa = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlNomOperador = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlNroEtapa = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlEstadoEtapa = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.grpObservaciones = new System.Windows.Forms.GroupBox();
            this.cmdRetroE = new System.Windows.Forms.Button();
            this.cmdRegistrarRepGar = new System.Windows.Forms.Button();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cmdGrabarEtapa = new System.Windows.Forms.Button();
            this.ctlObservacionEtapa = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label108 = new System.Windows.Forms.Label();
            this.grpRepresentante = new System.Windows.Forms.GroupBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.cmdAsociarRepEtapa = new System.Windows.Forms.Button();
            this.cmdFichaRepEtapa = new System.Windows.Forms.Button();
            this.ctlDocumentoRepEtapa = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label57 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.ctlNacRepEtapa = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label20 = new System.Windows.Forms.Label();
            this.cmdQuitaRepEtapa = new System.Windows.Forms.Button();
            this.ctlNombreRepEtapa = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label104 = new System.Windows.Forms.Label();
            this.ctlFecFinEtapa = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlFecIniEtapa = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.label109 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.lblBarraTitulo = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.grpDatosEtapa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEtapasTramite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EtapasBindingSource)).BeginInit();
            this.grpGarante.SuspendLayout();
            this.grpObservaciones.SuspendLayout();
            this.grpRepresentante.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDatosEtapa
            // 
            this.grpDatosEtapa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDatosEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.grpDatosEtapa.Controls.Add(this.ctlNomOperadorFin);
            this.grpDatosEtapa.Controls.Add(this.label1);
            this.grpDatosEtapa.Controls.Add(this.cmdRegistrarEtapa);
            this.grpDatosEtapa.Controls.Add(this.cmdAprobarEtapa);
            this.grpDatosEtapa.Controls.Add(this.gridEtapasTramite);
            this.grpDatosEtapa.Controls.Add(this.label120);
            this.grpDatosEtapa.Controls.Add(this.grpGarante);
            this.grpDatosEtapa.Controls.Add(this.ctlNomEtapa);
            this.grpDatosEtapa.Controls.Add(this.ctlNomOperador);
            this.grpDatosEtapa.Controls.Add(this.ctlNroEtapa);
            this.grpDatosEtapa.Controls.Add(this.ctlEstadoEtapa);
            this.grpDatosEtapa.Controls.Add(this.grpObservaciones);
            this.grpDatosEtapa.Controls.Add(this.grpRepresentante);
            this.grpDatosEtapa.Controls.Add(this.label104);
            this.grpDatosEtapa.Controls.Add(this.ctlFecFinEtapa);
            this.grpDatosEtapa.Controls.Add(this.ctlFecIniEtapa);
            this.grpDatosEtapa.Controls.Add(this.label109);
            this.grpDatosEtapa.Controls.Add(this.label110);
            this.grpDatosEtapa.Controls.Add(this.label72);
            this.grpDatosEtapa.Controls.Add(this.label73);
            this.grpDatosEtapa.Controls.Add(this.lblBarraTitulo);
            this.grpDatosEtapa.Controls.Add(this.label111);
            this.grpDatosEtapa.Location = new System.Drawing.Point(4, 0);
            this.grpDatosEtapa.Name = "grpDatosEtapa";
            this.grpDatosEtapa.Size = new System.Drawing.Size(735, 394);
            this.grpDatosEtapa.TabIndex = 75;
            this.grpDatosEtapa.TabStop = false;
            // 
            // ctlNomOperadorFin
            // 
            this.ctlNomOperadorFin.BackColor = System.Drawing.Color.White;
            this.ctlNomOperadorFin.BackColorFocus = System.Drawing.Color.White;
            this.ctlNomOperadorFin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNomOperadorFin.Comment = "";
            this.ctlNomOperadorFin.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNomOperadorFin.DisabledForeColor = System.Drawing.Color.Blue;
            this.ctlNomOperadorFin.EsRequerido = true;
            this.ctlNomOperadorFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ctlNomOperadorFin.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNomOperadorFin.Location = new System.Drawing.Point(389, 50);
            this.ctlNomOperadorFin.MaxLength = 40;
            this.ctlNomOperadorFin.Name = "ctlNomOperadorFin";
            this.ctlNomOperadorFin.ReadOnly = true;
            this.ctlNomOperadorFin.Size = new System.Drawing.Size(205, 20);
            this.ctlNomOperadorFin.TabIndex = 198;
            this.ctlNomOperadorFin.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Cadena;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(310, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 197;
            this.label1.Text = "Operador Fin. :";
            // 
            // cmdRegistrarEtapa
            // 
            this.cmdRegistrarEtapa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdRegistrarEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRegistrarEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cmdRegistrarEtapa.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdRegistrarEtapa.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.cmdRegistrarEtapa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdRegistrarEtapa.Location = new System.Drawing.Point(654, 272);
            this.cmdRegistrarEtapa.Name = "cmdRegistrarEtapa";
            this.cmdRegistrarEtapa.Size = new System.Drawing.Size(73, 34);
            this.cmdRegistrarEtapa.TabIndex = 184;
            this.cmdRegistrarEtapa.Text = "&Registrar";
            this.cmdRegistrarEtapa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdRegistrarEtapa.UseVisualStyleBackColor = false;
            this.cmdRegistrarEtapa.Click += new System.EventHandler(this.cmdRegistrarEtapa_Click);
            // 
            // cmdAprobarEtapa
            // 
            this.cmdAprobarEtapa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdAprobarEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAprobarEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.cmdAprobarEtapa.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdAprobarEtapa.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.OKShield;
            this.cmdAprobarEtapa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdAprobarEtapa.Location = new System.Drawing.Point(654, 312);
            this.cmdAprobarEtapa.Name = "cmdAprobarEtapa";
            this.cmdAprobarEtapa.Size = new System.Drawing.Size(73, 34);
            this.cmdAprobarEtapa.TabIndex = 185;
            this.cmdAprobarEtapa.Text = "&Aprobar";
            this.cmdAprobarEtapa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdAprobarEtapa.UseVisualStyleBackColor = false;
            this.cmdAprobarEtapa.Click += new System.EventHandler(this.cmdAprobarEtapa_Click);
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
            this.gridEtapasTramite.ColumnHeadersHeight = 31;
            this.gridEtapasTramite.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridEtapasTramite.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numeroTramiteDataGridViewTextBoxColumn,
            this.nombreEtapaDataGridViewTextBoxColumn,
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn,
            this.fechaHoraInicioDataGridViewTextBoxColumn,
            this.fechaHoraFinDataGridViewTextBoxColumn,
            this.nombreUsrIniciaDataGridViewTextBoxColumn,
            this.estadoDataGridViewTextBoxColumn,
            this.observacionesDataGridViewTextBoxColumn,
            this.activoDataGridViewCheckBoxColumn,
            this.nombreUsrFinalizaDataGridViewTextBoxColumn,
            this.nombreDependenciaDataGridViewTextBoxColumn,
            this.nombreRepresentanteDataGridViewTextBoxColumn,
            this.nombreGaranteDataGridViewTextBoxColumn,
            this.loginUsrIniciaDataGridViewTextBoxColumn,
            this.loginUsrFinalizaDataGridViewTextBoxColumn,
            this.idEtapaTramiteDataGridViewTextBoxColumn,
            this.idEtapaDataGridViewTextBoxColumn,
            this.idDependenciaDataGridViewTextBoxColumn,
            this.idGaranteDataGridViewTextBoxColumn,
            this.idRepresentanteDataGridViewTextBoxColumn,
            this.idUsrIniciaDataGridViewTextBoxColumn,
            this.idUsrFinalizaDataGridViewTextBoxColumn,
            this.idEtapaAnteriorDataGridViewTextBoxColumn});
            this.gridEtapasTramite.DataSource = this.EtapasBindingSource;
            this.gridEtapasTramite.EstadoRowValidating = false;
            this.gridEtapasTramite.Location = new System.Drawing.Point(0, 270);
            this.gridEtapasTramite.Name = "gridEtapasTramite";
            this.gridEtapasTramite.ReadOnly = true;
            this.gridEtapasTramite.RowHeadersVisible = false;
            this.gridEtapasTramite.Size = new System.Drawing.Size(640, 120);
            this.gridEtapasTramite.TabIndex = 183;
            this.gridEtapasTramite.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridEtapasTramite_RowEnter);
            // 
            // numeroTramiteDataGridViewTextBoxColumn
            // 
            this.numeroTramiteDataGridViewTextBoxColumn.DataPropertyName = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn.HeaderText = "N° Trámite";
            this.numeroTramiteDataGridViewTextBoxColumn.Name = "numeroTramiteDataGridViewTextBoxColumn";
            this.numeroTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.numeroTramiteDataGridViewTextBoxColumn.Width = 90;
            // 
            // nombreEtapaDataGridViewTextBoxColumn
            // 
            this.nombreEtapaDataGridViewTextBoxColumn.DataPropertyName = "NombreEtapa";
            this.nombreEtapaDataGridViewTextBoxColumn.HeaderText = "Nombre Etapa";
            this.nombreEtapaDataGridViewTextBoxColumn.Name = "nombreEtapaDataGridViewTextBoxColumn";
            this.nombreEtapaDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreEtapaDataGridViewTextBoxColumn.Width = 170;
            // 
            // nombreEtapaAnteriorDataGridViewTextBoxColumn
            // 
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.DataPropertyName = "NombreEtapaAnterior";
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.HeaderText = "NombreEtapaAnterior";
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.Name = "nombreEtapaAnteriorDataGridViewTextBoxColumn";
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.Visible = false;
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.Width = 190;
            // 
            // fechaHoraInicioDataGridViewTextBoxColumn
            // 
            this.fechaHoraInicioDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraInicio";
            this.fechaHoraInicioDataGridViewTextBoxColumn.HeaderText = "Fech. Inicio";
            this.fechaHoraInicioDataGridViewTextBoxColumn.Name = "fechaHoraInicioDataGridViewTextBoxColumn";
            this.fechaHoraInicioDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaHoraInicioDataGridViewTextBoxColumn.Width = 70;
            // 
            // fechaHoraFinDataGridViewTextBoxColumn
            // 
            this.fechaHoraFinDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraFin";
            this.fechaHoraFinDataGridViewTextBoxColumn.HeaderText = "Fech. Fin";
            this.fechaHoraFinDataGridViewTextBoxColumn.Name = "fechaHoraFinDataGridViewTextBoxColumn";
            this.fechaHoraFinDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaHoraFinDataGridViewTextBoxColumn.Width = 70;
            // 
            // nombreUsrIniciaDataGridViewTextBoxColumn
            // 
            this.nombreUsrIniciaDataGridViewTextBoxColumn.DataPropertyName = "NombreUsrInicia";
            this.nombreUsrIniciaDataGridViewTextBoxColumn.HeaderText = "Usuario Inicio";
            this.nombreUsrIniciaDataGridViewTextBoxColumn.Name = "nombreUsrIniciaDataGridViewTextBoxColumn";
            this.nombreUsrIniciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreUsrIniciaDataGridViewTextBoxColumn.Width = 120;
            // 
            // estadoDataGridViewTextBoxColumn
            // 
            this.estadoDataGridViewTextBoxColumn.DataPropertyName = "Estado";
            this.estadoDataGridViewTextBoxColumn.HeaderText = "Estado";
            this.estadoDataGridViewTextBoxColumn.Name = "estadoDataGridViewTextBoxColumn";
            this.estadoDataGridViewTextBoxColumn.ReadOnly = true;
            this.estadoDataGridViewTextBoxColumn.Width = 50;
            // 
            // observacionesDataGridViewTextBoxColumn
            // 
            this.observacionesDataGridViewTextBoxColumn.DataPropertyName = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.HeaderText = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.Name = "observacionesDataGridViewTextBoxColumn";
            this.observacionesDataGridViewTextBoxColumn.ReadOnly = true;
            this.observacionesDataGridViewTextBoxColumn.Visible = false;
            // 
            // activoDataGridViewCheckBoxColumn
            // 
            this.activoDataGridViewCheckBoxColumn.DataPropertyName = "Activo";
            this.activoDataGridViewCheckBoxColumn.HeaderText = "Activo";
            this.activoDataGridViewCheckBoxColumn.Name = "activoDataGridViewCheckBoxColumn";
            this.activoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.activoDataGridViewCheckBoxColumn.Width = 30;
            // 
            // nombreUsrFinalizaDataGridViewTextBoxColumn
            // 
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.DataPropertyName = "NombreUsrFinaliza";
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.HeaderText = "Usuario Finaliza";
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.Name = "nombreUsrFinalizaDataGridViewTextBoxColumn";
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.Width = 120;
            // 
            // nombreDependenciaDataGridViewTextBoxColumn
            // 
            this.nombreDependenciaDataGridViewTextBoxColumn.DataPropertyName = "NombreDependencia";
            this.nombreDependenciaDataGridViewTextBoxColumn.HeaderText = "NombreDependencia";
            this.nombreDependenciaDataGridViewTextBoxColumn.Name = "nombreDependenciaDataGridViewTextBoxColumn";
            this.nombreDependenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreDependenciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // nombreRepresentanteDataGridViewTextBoxColumn
            // 
            this.nombreRepresentanteDataGridViewTextBoxColumn.DataPropertyName = "NombreRepresentante";
            this.nombreRepresentanteDataGridViewTextBoxColumn.HeaderText = "NombreRepresentante";
            this.nombreRepresentanteDataGridViewTextBoxColumn.Name = "nombreRepresentanteDataGridViewTextBoxColumn";
            this.nombreRepresentanteDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreRepresentanteDataGridViewTextBoxColumn.Visible = false;
            // 
            // nombreGaranteDataGridViewTextBoxColumn
            // 
            this.nombreGaranteDataGridViewTextBoxColumn.DataPropertyName = "NombreGarante";
            this.nombreGaranteDataGridViewTextBoxColumn.HeaderText = "NombreGarante";
            this.nombreGaranteDataGridViewTextBoxColumn.Name = "nombreGaranteDataGridViewTextBoxColumn";
            this.nombreGaranteDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreGaranteDataGridViewTextBoxColumn.Visible = false;
            // 
            // loginUsrIniciaDataGridViewTextBoxColumn
            // 
            this.loginUsrIniciaDataGridViewTextBoxColumn.DataPropertyName = "LoginUsrInicia";
            this.loginUsrIniciaDataGridViewTextBoxColumn.HeaderText = "LoginUsrInicia";
            this.loginUsrIniciaDataGridViewTextBoxColumn.Name = "loginUsrIniciaDataGridViewTextBoxColumn";
            this.loginUsrIniciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.loginUsrIniciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // loginUsrFinalizaDataGridViewTextBoxColumn
            // 
            this.loginUsrFinalizaDataGridViewTextBoxColumn.DataPropertyName = "LoginUsrFinaliza";
            this.loginUsrFinalizaDataGridViewTextBoxColumn.HeaderText = "LoginUsrFinaliza";
            this.loginUsrFinalizaDataGridViewTextBoxColumn.Name = "loginUsrFinalizaDataGridViewTextBoxColumn";
            this.loginUsrFinalizaDataGridViewTextBoxColumn.ReadOnly = true;
            this.loginUsrFinalizaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idEtapaTramiteDataGridViewTextBoxColumn
            // 
            this.idEtapaTramiteDataGridViewTextBoxColumn.DataPropertyName = "IdEtapaTramite";
            this.idEtapaTramiteDataGridViewTextBoxColumn.HeaderText = "IdEtapaTramite";
            this.idEtapaTramiteDataGridViewTextBoxColumn.Name = "idEtapaTramiteDataGridViewTextBoxColumn";
            this.idEtapaTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idEtapaTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idEtapaDataGridViewTextBoxColumn
            // 
            this.idEtapaDataGridViewTextBoxColumn.DataPropertyName = "IdEtapa";
            this.idEtapaDataGridViewTextBoxColumn.HeaderText = "IdEtapa";
            this.idEtapaDataGridViewTextBoxColumn.Name = "idEtapaDataGridViewTextBoxColumn";
            this.idEtapaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idEtapaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDependenciaDataGridViewTextBoxColumn
            // 
            this.idDependenciaDataGridViewTextBoxColumn.DataPropertyName = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.HeaderText = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.Name = "idDependenciaDataGridViewTextBoxColumn";
            this.idDependenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDependenciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idGaranteDataGridViewTextBoxColumn
            // 
            this.idGaranteDataGridViewTextBoxColumn.DataPropertyName = "IdGarante";
            this.idGaranteDataGridViewTextBoxColumn.HeaderText = "IdGarante";
            this.idGaranteDataGridViewTextBoxColumn.Name = "idGaranteDataGridViewTextBoxColumn";
            this.idGaranteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idGaranteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idRepresentanteDataGridViewTextBoxColumn
            // 
            this.idRepresentanteDataGridViewTextBoxColumn.DataPropertyName = "IdRepresentante";
            this.idRepresentanteDataGridViewTextBoxColumn.HeaderText = "IdRepresentante";
            this.idRepresentanteDataGridViewTextBoxColumn.Name = "idRepresentanteDataGridViewTextBoxColumn";
            this.idRepresentanteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idRepresentanteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUsrIniciaDataGridViewTextBoxColumn
            // 
            this.idUsrIniciaDataGridViewTextBoxColumn.DataPropertyName = "IdUsrInicia";
            this.idUsrIniciaDataGridViewTextBoxColumn.HeaderText = "IdUsrInicia";
            this.idUsrIniciaDataGridViewTextBoxColumn.Name = "idUsrIniciaDataGridViewTextBoxColumn";
            this.idUsrIniciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idUsrIniciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUsrFinalizaDataGridViewTextBoxColumn
            // 
            this.idUsrFinalizaDataGridViewTextBoxColumn.DataPropertyName = "IdUsrFinaliza";
            this.idUsrFinalizaDataGridViewTextBoxColumn.HeaderText = "IdUsrFinaliza";
            this.idUsrFinalizaDataGridViewTextBoxColumn.Name = "idUsrFinalizaDataGridViewTextBoxColumn";
            this.idUsrFinalizaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idUsrFinalizaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idEtapaAnteriorDataGridViewTextBoxColumn
            // 
            this.idEtapaAnteriorDataGridViewTextBoxColumn.DataPropertyName = "IdEtapaAnterior";
            this.idEtapaAnteriorDataGridViewTextBoxColumn.HeaderText = "IdEtapaAnterior";
            this.idEtapaAnteriorDataGridViewTextBoxColumn.Name = "idEtapaAnteriorDataGridViewTextBoxColumn";
            this.idEtapaAnteriorDataGridViewTextBoxColumn.ReadOnly = true;
            this.idEtapaAnteriorDataGridViewTextBoxColumn.Visible = false;
            // 
            // EtapasBindingSource
            // 
            this.EtapasBindingSource.AllowNew = true;
            this.EtapasBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.EtapaTramiteInm);
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            this.label120.Location = new System.Drawing.Point(506, 31);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(56, 13);
            this.label120.TabIndex = 196;
            this.label120.Text = "Nº Etapa :";
            // 
            // grpGarante
            // 
            this.grpGarante.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpGarante.BackColor = System.Drawing.SystemColors.Control;
            this.grpGarante.Controls.Add(this.label70);
            this.grpGarante.Controls.Add(this.label71);
            this.grpGarante.Controls.Add(this.cmdAsociarGarEtapa);
            this.grpGarante.Controls.Add(this.ctlDocumentoGarEtapa);
            this.grpGarante.Controls.Add(this.cmdQuitaGarEtapa);
            this.grpGarante.Controls.Add(this.ctlNacGarEtapa);
            this.grpGarante.Controls.Add(this.cmdFichaGarEtapa);
            this.grpGarante.Controls.Add(this.label69);
            this.grpGarante.Controls.Add(this.label62);
            this.grpGarante.Controls.Add(this.label61);
            this.grpGarante.Controls.Add(this.ctlNombreGarEtapa);
                        this.grpGarante.Font = new System.Drawing.Font("Tahoma", 1.5F);
            this.grpGarante.Location = new System.Drawing.Point(2, 140);
            this.grpGarante.Margin = new System.Windows.Forms.Padding(1);
            this.grpGarante.Name = "grpGarante";
            this.grpGarante.Padding = new System.Windows.Forms.Padding(0);
            this.grpGarante.Size = new System.Drawing.Size(731, 65);
            this.grpGarante.TabIndex = 173;
            this.grpGarante.TabStop = false;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.BackColor = System.Drawing.SystemColors.Desktop;
            this.label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label70.ForeColor = System.Drawing.Color.White;
            this.label70.Location = new System.Drawing.Point(542, 45);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(52, 13);
            this.label70.TabIndex = 169;
            this.label70.Text = "Garante";
            this.label70.Visible = false;
            // 
            // label71
            // 
            this.label71.BackColor = System.Drawing.SystemColors.Desktop;
            this.label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label71.ForeColor = System.Drawing.Color.White;
            this.label71.Location = new System.Drawing.Point(0, 4);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(100, 18);
            this.label71.TabIndex = 168;
            this.label71.Text = "Garante";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdAsociarGarEtapa
            // 
            this.cmdAsociarGarEtapa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdAsociarGarEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAsociarGarEtapa.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.cmdAsociarGarEtapa.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdAsociarGarEtapa.Location = new System.Drawing.Point(533, 14);
            this.cmdAsociarGarEtapa.Name = "cmdAsociarGarEtapa";
            this.cmdAsociarGarEtapa.Size = new System.Drawing.Size(61, 27);
            this.cmdAsociarGarEtapa.TabIndex = 177;
            this.cmdAsociarGarEtapa.Text = "Cambiar";
            this.cmdAsociarGarEtapa.UseVisualStyleBackColor = false;
            this.cmdAsociarGarEtapa.Click += new System.EventHandler(this.cmdAsociarGarEtapa_Click);
            // 
            // ctlDocumentoGarEtapa
            // 
            this.ctlDocumentoGarEtapa.BackColor = System.Drawing.Color.White;
            this.ctlDocumentoGarEtapa.BackColorFocus = System.Drawing.Color.White;
            this.ctlDocumentoGarEtapa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlDocumentoGarEtapa.Comment = "";
            this.ctlDocumentoGarEtapa.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlDocumentoGarEtapa.DisabledForeColor = System.Drawing.Color.Blue;
            this.ctlDocumentoGarEtapa.EsRequerido = true;
            this.ctlDocumentoGarEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ctlDocumentoGarEtapa.ForeColor = System.Drawing.Color.DimGray;
            this.ctlDocumentoGarEtapa.Location = new System.Drawing.Point(352, 38);
            this.ctlDocumentoGarEtapa.MaxLength = 40;
            this.ctlDocumentoGarEtapa.Name = "ctlDocumentoGarEtapa";
            this.ctlDocumentoGarEtapa.ReadOnly = true;
            this.ctlDocumentoGarEtapa.Size = new System.Drawing.Size(173, 20);
            this.ctlDocumentoGarEtapa.TabIndex = 176;
            this.ctlDocumentoGarEtapa.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Cadena;
            // 
            // cmdQuitaGarEtapa
            // 
            this.cmdQuitaGarEtapa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdQuitaGarEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.cmdQuitaGarEtapa.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.cmdQuitaGarEtapa.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdQuitaGarEtapa.Location = new System.Drawing.Point(596, 14);
            this.cmdQuitaGarEtapa.Name = "cmdQuitaGarEtapa";
            this.cmdQuitaGarEtapa.Size = new System.Drawing.Size(62, 27);
            this.cmdQuitaGarEtapa.TabIndex = 178;
            this.cmdQuitaGarEtapa.Text = "Quitar";
            this.cmdQuitaGarEtapa.UseVisualStyleBackColor = false;
            this.cmdQuitaGarEtapa.Click += new System.EventHandler(this.cmdQuitaGarEtapa_Click);
            // 
            // ctlNacGarEtapa
            // 
            this.ctlNacGarEtapa.BackColor = System.Drawing.Color.White;
            this.ctlNacGarEtapa.BackColorFocus = System.Drawing.Color.White;
            this.ctlNacGarEtapa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNacGarEtapa.Comment = "";
            this.ctlNacGarEtapa.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNacGarEtapa.DisabledForeColor = System.Drawing.Color.Blue;
            this.ctlNacGarEtapa.EsRequerido = true;
            this.ctlNacGarEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ctlNacGarEtapa.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNacGarEtapa.Location = new System.Drawing.Point(102, 38);
            this.ctlNacGarEtapa.MaxLength = 40;
            this.ctlNacGarEtapa.Name = "ctlNacGarEtapa";
            this.ctlNacGarEtapa.ReadOnly = true;
            this.ctlNacGarEtapa.Size = new System.Drawing.Size(184, 20);
            this.ctlNacGarEtapa.TabIndex = 175;
            this.ctlNacGarEtapa.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Cadena;
            // 
            // cmdFichaGarEtapa
            // 
            this.cmdFichaGarEtapa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdFichaGarEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.cmdFichaGarEtapa.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.cmdFichaGarEtapa.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdFichaGarEtapa.Location = new System.Drawing.Point(660, 14);
            this.cmdFichaGarEtapa.Name = "cmdFichaGarEtapa";
            this.cmdFichaGarEtapa.Size = new System.Drawing.Size(65, 27);
            this.cmdFichaGarEtapa.TabIndex = 179;
            this.cmdFichaGarEtapa.Text = "Ver ficha";
            this.cmdFichaGarEtapa.UseVisualStyleBackColor = false;
            this.cmdFichaGarEtapa.Click += new System.EventHandler(this.cmdFichaGarEtapa_Click);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label69.Location = new System.Drawing.Point(35, 24);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(55, 13);
            this.label69.TabIndex = 173;
            this.label69.Text = "Nombres :";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label62.Location = new System.Drawing.Point(17, 41);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(75, 13);
            this.label62.TabIndex = 174;
            this.label62.Text = "Nacionalidad :";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label61.Location = new System.Drawing.Point(287, 41);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(68, 13);
            this.label61.TabIndex = 175;
            this.label61.Text = "Documento :";
            // 
            // ctlNombreGarEtapa
            // 
            this.ctlNombreGarEtapa.BackColor = System.Drawing.Color.White;
            this.ctlNombreGarEtapa.BackColorFocus = System.Drawing.Color.White;
            this.ctlNombreGarEtapa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNombreGarEtapa.Comment = "";
            this.ctlNombreGarEtapa.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNombreGarEtapa.DisabledForeColor = System.Drawing.Color.Blue;
            this.ctlNombreGarEtapa.EsRequerido = true;
            this.ctlNombreGarEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ctlNombreGarEtapa.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNombreGarEtapa.Location = new System.Drawing.Point(102, 17);
            this.ctlNombreGarEtapa.MaxLength = 40;
            this.ctlNombreGarEtapa.Name = "ctlNombreGarEtapa";
            this.ctlNombreGarEtapa.ReadOnly = true;
            this.ctlNombreGarEtapa.Size = new System.Drawing.Size(423, 20);
            this.ctlNombreGarEtapa.TabIndex = 174;
            this.ctlNombreGarEtapa.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Cadena;
            // 
            // ctlNomEtapa
            // 
            this.ctlNomEtapa.BackColor = System.Drawing.Color.White;
            this.ctlNomEtapa.BackColorFocus = System.Drawing.Color.White;
            this.ctlNomEtapa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNomEtapa.Comment = "";
            this.ctlNomEtapa.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNomEtapa.DisabledForeColor = System.Drawing.Color.Blue;
            this.ctlNomEtapa.EsRequerido = true;
            this.ctlNomEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ctlNomEtapa.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNomEtapa.Location = new System.Drawing.Point(104, 28);
            this.ctlNomEtapa.MaxLength = 40;
            this.ctlNomEtapa.Name = "ctlNomEtapa";
            this.ctlNomEtapa.ReadOnly = true;
            this.ctlNomEtapa.Size = new System.Drawing.Size(235, 20);
            this.ctlNomEtapa.TabIndex = 160;
            this.ctlNomEtapa.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Cadena;
            // 
            // ctlNomOperador
            // 
            this.ctlNomOperador.BackColor = System.Drawing.Color.White;
            this.ctlNomOperador.BackColorFocus = System.Drawing.Color.White;
            this.ctlNomOperador.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNomOperador.Comment = "";
            this.ctlNomOperador.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNomOperador.DisabledForeColor = System.Drawing.Color.Blue;
            this.ctlNomOperador.EsRequerido = true;
            this.ctlNomOperador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ctlNomOperador.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNomOperador.Location = new System.Drawing.Point(104, 50);
            this.ctlNomOperador.MaxLength = 40;
            this.ctlNomOperador.Name = "ctlNomOperador";
            this.ctlNomOperador.ReadOnly = true;
            this.ctlNomOperador.Size = new System.Drawing.Size(205, 20);
            this.ctlNomOperador.TabIndex = 163;
            this.ctlNomOperador.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Cadena;
            // 
            // ctlNroEtapa
            // 
            this.ctlNroEtapa.BackColor = System.Drawing.Color.White;
            this.ctlNroEtapa.BackColorFocus = System.Drawing.Color.White;
            this.ctlNroEtapa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNroEtapa.Comment = "";
            this.ctlNroEtapa.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNroEtapa.DisabledForeColor = System.Drawing.Color.Blue;
            this.ctlNroEtapa.EsRequerido = true;
            this.ctlNroEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ctlNroEtapa.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNroEtapa.Location = new System.Drawing.Point(565, 28);
            this.ctlNroEtapa.MaxLength = 40;
            this.ctlNroEtapa.Name = "ctlNroEtapa";
            this.ctlNroEtapa.ReadOnly = true;
            this.ctlNroEtapa.Size = new System.Drawing.Size(28, 20);
            this.ctlNroEtapa.TabIndex = 162;
            this.ctlNroEtapa.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Cadena;
            // 
            // ctlEstadoEtapa
            // 
            this.ctlEstadoEtapa.BackColor = System.Drawing.Color.White;
            this.ctlEstadoEtapa.BackColorFocus = System.Drawing.Color.White;
            this.ctlEstadoEtapa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlEstadoEtapa.Comment = "";
            this.ctlEstadoEtapa.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlEstadoEtapa.DisabledForeColor = System.Drawing.Color.Blue;
            this.ctlEstadoEtapa.EsRequerido = true;
            this.ctlEstadoEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ctlEstadoEtapa.ForeColor = System.Drawing.Color.Maroon;
            this.ctlEstadoEtapa.Location = new System.Drawing.Point(389, 28);
            this.ctlEstadoEtapa.MaxLength = 40;
            this.ctlEstadoEtapa.Name = "ctlEstadoEtapa";
            this.ctlEstadoEtapa.ReadOnly = true;
            this.ctlEstadoEtapa.Size = new System.Drawing.Size(116, 20);
            this.ctlEstadoEtapa.TabIndex = 165;
            this.ctlEstadoEtapa.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Cadena;
            // 
            // grpObservaciones
            // 
            this.grpObservaciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpObservaciones.BackColor = System.Drawing.SystemColors.Control;
            this.grpObservaciones.Controls.Add(this.cmdRegistrarRepGar);
            this.grpObservaciones.Controls.Add(this.lblMensaje);
            this.grpObservaciones.Controls.Add(this.label19);
            this.grpObservaciones.Controls.Add(this.cmdGrabarEtapa);
            this.grpObservaciones.Controls.Add(this.ctlObservacionEtapa);
            this.grpObservaciones.Controls.Add(this.label108); 
            this.grpObservaciones.Controls.Add(this.cmdRetroE);
            this.grpObservaciones.Controls.Add(this.label17);
            this.grpObservaciones.Font = new System.Drawing.Font("Tahoma", 1.5F);
            this.grpObservaciones.Location = new System.Drawing.Point(2, 205);
            this.grpObservaciones.Margin = new System.Windows.Forms.Padding(1);
            this.grpObservaciones.Name = "grpObservaciones";
            this.grpObservaciones.Padding = new System.Windows.Forms.Padding(0);
            this.grpObservaciones.Size = new System.Drawing.Size(731, 65);
            this.grpObservaciones.TabIndex = 180;
            this.grpObservaciones.TabStop = false;
            // 
            // cmdRetroE
            // 
            this.cmdRetroE.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdRetroE.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRetroE.Enabled = false;
            this.cmdRetroE.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.cmdRetroE.ForeColor = System.Drawing.SystemColors.WindowText;           
            this.cmdRetroE.Location = new System.Drawing.Point(367, 18);
            this.cmdRetroE.Name = "cmdRetroE";
            this.cmdRetroE.Size = new System.Drawing.Size(76, 36);
            this.cmdRetroE.TabIndex = 199;
            this.cmdRetroE.Text = "Retoceder Etapa";
            this.cmdRetroE.UseVisualStyleBackColor = false;
            this.cmdRetroE.Click += new System.EventHandler(this.cmdRetroE_Click);
            // 
            // cmdRegistrarRepGar
            // 
            this.cmdRegistrarRepGar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdRegistrarRepGar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRegistrarRepGar.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular);
            this.cmdRegistrarRepGar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdRegistrarRepGar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdRegistrarRepGar.Location = new System.Drawing.Point(652, 2);
            this.cmdRegistrarRepGar.Name = "cmdRegistrarRepGar";
            this.cmdRegistrarRepGar.Size = new System.Drawing.Size(73, 32);
            this.cmdRegistrarRepGar.TabIndex = 198;
            this.cmdRegistrarRepGar.Text = "REGISTRAR REP / GAR";
            this.cmdRegistrarRepGar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdRegistrarRepGar.UseVisualStyleBackColor = false;
            this.cmdRegistrarRepGar.Click += new System.EventHandler(this.cmdRegistrarRepGar_Click);
            // 
            // lblMensaje
            // 
            this.lblMensaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblMensaje.ForeColor = System.Drawing.Color.Maroon;
            this.lblMensaje.Location = new System.Drawing.Point(531, 5);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(115, 58);
            this.lblMensaje.TabIndex = 197;
            this.lblMensaje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.SystemColors.Desktop;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(384, 29);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(91, 13);
            this.label17.TabIndex = 190;
            this.label17.Text = "Observaciones";
            this.label17.Visible = false;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.SystemColors.Desktop;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(0, 4);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 31);
            this.label19.TabIndex = 188;
            this.label19.Text = "Observaciones por Etapa";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdGrabarEtapa
            // 
            this.cmdGrabarEtapa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdGrabarEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.cmdGrabarEtapa.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.cmdGrabarEtapa.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdGrabarEtapa.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_graba;
            this.cmdGrabarEtapa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdGrabarEtapa.Location = new System.Drawing.Point(652, 35);
            this.cmdGrabarEtapa.Name = "cmdGrabarEtapa";
            this.cmdGrabarEtapa.Size = new System.Drawing.Size(73, 29);
            this.cmdGrabarEtapa.TabIndex = 182;
            this.cmdGrabarEtapa.Text = "Grabar";
            this.cmdGrabarEtapa.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdGrabarEtapa.UseVisualStyleBackColor = false;
            this.cmdGrabarEtapa.Click += new System.EventHandler(this.cmdGrabarEtapa_Click);
            // 
            // ctlObservacionEtapa
            // 
            this.ctlObservacionEtapa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlObservacionEtapa.BackColor = System.Drawing.Color.White;
            this.ctlObservacionEtapa.BackColorFocus = System.Drawing.Color.White;
            this.ctlObservacionEtapa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlObservacionEtapa.Comment = "";
            this.ctlObservacionEtapa.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlObservacionEtapa.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlObservacionEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ctlObservacionEtapa.ForeColor = System.Drawing.Color.DimGray;
            this.ctlObservacionEtapa.Location = new System.Drawing.Point(102, 3);
            this.ctlObservacionEtapa.MaxLength = 500;
            this.ctlObservacionEtapa.Multiline = true;
            this.ctlObservacionEtapa.Name = "ctlObservacionEtapa";
            this.ctlObservacionEtapa.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ctlObservacionEtapa.Size = new System.Drawing.Size(423, 60);
            this.ctlObservacionEtapa.TabIndex = 181;
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label108.Location = new System.Drawing.Point(119, 22);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(73, 13);
            this.label108.TabIndex = 185;
            this.label108.Text = "Observación :";
            // 
            // grpRepresentante
            // 
            this.grpRepresentante.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpRepresentante.BackColor = System.Drawing.SystemColors.Control;
            this.grpRepresentante.Controls.Add(this.label59);
            this.grpRepresentante.Controls.Add(this.label60);
            this.grpRepresentante.Controls.Add(this.cmdAsociarRepEtapa);
            this.grpRepresentante.Controls.Add(this.cmdFichaRepEtapa);
            this.grpRepresentante.Controls.Add(this.ctlDocumentoRepEtapa);
            this.grpRepresentante.Controls.Add(this.label57);
            this.grpRepresentante.Controls.Add(this.label21);
            this.grpRepresentante.Controls.Add(this.ctlNacRepEtapa);
            this.grpRepresentante.Controls.Add(this.label20);
            this.grpRepresentante.Controls.Add(this.cmdQuitaRepEtapa);
            this.grpRepresentante.Controls.Add(this.ctlNombreRepEtapa);
            this.grpRepresentante.Font = new System.Drawing.Font("Tahoma", 1.5F);
            this.grpRepresentante.Location = new System.Drawing.Point(2, 75);
            this.grpRepresentante.Margin = new System.Windows.Forms.Padding(1);
            this.grpRepresentante.Name = "grpRepresentante";
            this.grpRepresentante.Padding = new System.Windows.Forms.Padding(0);
            this.grpRepresentante.Size = new System.Drawing.Size(731, 65);
            this.grpRepresentante.TabIndex = 166;
            this.grpRepresentante.TabStop = false;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.BackColor = System.Drawing.SystemColors.Desktop;
            this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label59.ForeColor = System.Drawing.Color.White;
            this.label59.Location = new System.Drawing.Point(542, 44);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(90, 13);
            this.label59.TabIndex = 177;
            this.label59.Text = "Representante";
            this.label59.Visible = false;
            // 
            // label60
            // 
            this.label60.BackColor = System.Drawing.SystemColors.Desktop;
            this.label60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label60.ForeColor = System.Drawing.Color.White;
            this.label60.Location = new System.Drawing.Point(0, 3);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(100, 18);
            this.label60.TabIndex = 176;
            this.label60.Text = "Representante";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdAsociarRepEtapa
            // 
            this.cmdAsociarRepEtapa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdAsociarRepEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAsociarRepEtapa.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.cmdAsociarRepEtapa.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdAsociarRepEtapa.Location = new System.Drawing.Point(531, 17);
            this.cmdAsociarRepEtapa.Name = "cmdAsociarRepEtapa";
            this.cmdAsociarRepEtapa.Size = new System.Drawing.Size(63, 24);
            this.cmdAsociarRepEtapa.TabIndex = 170;
            this.cmdAsociarRepEtapa.Text = "Cambiar";
            this.cmdAsociarRepEtapa.UseVisualStyleBackColor = false;
            this.cmdAsociarRepEtapa.Click += new System.EventHandler(this.cmdAsociarRepEtapa_Click);
            // 
            // cmdFichaRepEtapa
            // 
            this.cmdFichaRepEtapa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdFichaRepEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.cmdFichaRepEtapa.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.cmdFichaRepEtapa.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdFichaRepEtapa.Location = new System.Drawing.Point(660, 17);
            this.cmdFichaRepEtapa.Name = "cmdFichaRepEtapa";
            this.cmdFichaRepEtapa.Size = new System.Drawing.Size(66, 24);
            this.cmdFichaRepEtapa.TabIndex = 172;
            this.cmdFichaRepEtapa.Text = "Ver Ficha";
            this.cmdFichaRepEtapa.UseVisualStyleBackColor = false;
            this.cmdFichaRepEtapa.Click += new System.EventHandler(this.cmdFichaRepEtapa_Click);
            // 
            // ctlDocumentoRepEtapa
            // 
            this.ctlDocumentoRepEtapa.BackColor = System.Drawing.Color.White;
            this.ctlDocumentoRepEtapa.BackColorFocus = System.Drawing.Color.White;
            this.ctlDocumentoRepEtapa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlDocumentoRepEtapa.Comment = "";
            this.ctlDocumentoRepEtapa.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlDocumentoRepEtapa.DisabledForeColor = System.Drawing.Color.Blue;
            this.ctlDocumentoRepEtapa.EsRequerido = true;
            this.ctlDocumentoRepEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ctlDocumentoRepEtapa.ForeColor = System.Drawing.Color.DimGray;
            this.ctlDocumentoRepEtapa.Location = new System.Drawing.Point(350, 41);
            this.ctlDocumentoRepEtapa.MaxLength = 40;
            this.ctlDocumentoRepEtapa.Name = "ctlDocumentoRepEtapa";
            this.ctlDocumentoRepEtapa.ReadOnly = true;
            this.ctlDocumentoRepEtapa.Size = new System.Drawing.Size(175, 20);
            this.ctlDocumentoRepEtapa.TabIndex = 169;
            this.ctlDocumentoRepEtapa.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Cadena;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label57.Location = new System.Drawing.Point(30, 27);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(55, 13);
            this.label57.TabIndex = 180;
            this.label57.Text = "Nombres :";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label21.Location = new System.Drawing.Point(10, 42);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(75, 13);
            this.label21.TabIndex = 181;
            this.label21.Text = "Nacionalidad :";
            // 
            // ctlNacRepEtapa
            // 
            this.ctlNacRepEtapa.BackColor = System.Drawing.Color.White;
            this.ctlNacRepEtapa.BackColorFocus = System.Drawing.Color.White;
            this.ctlNacRepEtapa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNacRepEtapa.Comment = "";
            this.ctlNacRepEtapa.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNacRepEtapa.DisabledForeColor = System.Drawing.Color.Blue;
            this.ctlNacRepEtapa.EsRequerido = true;
            this.ctlNacRepEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ctlNacRepEtapa.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNacRepEtapa.Location = new System.Drawing.Point(102, 41);
            this.ctlNacRepEtapa.MaxLength = 40;
            this.ctlNacRepEtapa.Name = "ctlNacRepEtapa";
            this.ctlNacRepEtapa.ReadOnly = true;
            this.ctlNacRepEtapa.Size = new System.Drawing.Size(180, 20);
            this.ctlNacRepEtapa.TabIndex = 168;
            this.ctlNacRepEtapa.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Cadena;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label20.Location = new System.Drawing.Point(285, 42);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(68, 13);
            this.label20.TabIndex = 182;
            this.label20.Text = "Documento :";
            // 
            // cmdQuitaRepEtapa
            // 
            this.cmdQuitaRepEtapa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdQuitaRepEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.cmdQuitaRepEtapa.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular);
            this.cmdQuitaRepEtapa.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdQuitaRepEtapa.Location = new System.Drawing.Point(597, 17);
            this.cmdQuitaRepEtapa.Name = "cmdQuitaRepEtapa";
            this.cmdQuitaRepEtapa.Size = new System.Drawing.Size(61, 24);
            this.cmdQuitaRepEtapa.TabIndex = 171;
            this.cmdQuitaRepEtapa.Text = "Quitar";
            this.cmdQuitaRepEtapa.UseVisualStyleBackColor = false;
            this.cmdQuitaRepEtapa.Click += new System.EventHandler(this.cmdQuitaRepEtapa_Click);
            // 
            // ctlNombreRepEtapa
            // 
            this.ctlNombreRepEtapa.BackColor = System.Drawing.Color.White;
            this.ctlNombreRepEtapa.BackColorFocus = System.Drawing.Color.White;
            this.ctlNombreRepEtapa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNombreRepEtapa.Comment = "";
            this.ctlNombreRepEtapa.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNombreRepEtapa.DisabledForeColor = System.Drawing.Color.Blue;
            this.ctlNombreRepEtapa.EsRequerido = true;
            this.ctlNombreRepEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ctlNombreRepEtapa.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNombreRepEtapa.Location = new System.Drawing.Point(102, 20);
            this.ctlNombreRepEtapa.MaxLength = 40;
            this.ctlNombreRepEtapa.Name = "ctlNombreRepEtapa";
            this.ctlNombreRepEtapa.ReadOnly = true;
            this.ctlNombreRepEtapa.Size = new System.Drawing.Size(423, 20);
            this.ctlNombreRepEtapa.TabIndex = 167;
            this.ctlNombreRepEtapa.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Cadena;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label104.Location = new System.Drawing.Point(15, 51);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(74, 13);
            this.label104.TabIndex = 163;
            this.label104.Text = "Operador Ini. :";
            // 
            // ctlFecFinEtapa
            // 
            this.ctlFecFinEtapa.BackColor = System.Drawing.Color.White;
            this.ctlFecFinEtapa.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecFinEtapa.Enabled = false;
            this.ctlFecFinEtapa.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecFinEtapa.Location = new System.Drawing.Point(654, 50);
            this.ctlFecFinEtapa.Mask = "00/00/0000";
            this.ctlFecFinEtapa.Name = "ctlFecFinEtapa";
            this.ctlFecFinEtapa.ReadOnly = true;
            this.ctlFecFinEtapa.Size = new System.Drawing.Size(74, 20);
            this.ctlFecFinEtapa.TabIndex = 164;
            this.ctlFecFinEtapa.ValidatingType = typeof(System.DateTime);
            // 
            // ctlFecIniEtapa
            // 
            this.ctlFecIniEtapa.BackColor = System.Drawing.Color.White;
            this.ctlFecIniEtapa.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecIniEtapa.Enabled = false;
            this.ctlFecIniEtapa.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecIniEtapa.Location = new System.Drawing.Point(654, 28);
            this.ctlFecIniEtapa.Mask = "00/00/0000";
            this.ctlFecIniEtapa.Name = "ctlFecIniEtapa";
            this.ctlFecIniEtapa.ReadOnly = true;
            this.ctlFecIniEtapa.Size = new System.Drawing.Size(74, 20);
            this.ctlFecIniEtapa.TabIndex = 161;
            this.ctlFecIniEtapa.ValidatingType = typeof(System.DateTime);
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label109.Location = new System.Drawing.Point(602, 53);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(51, 13);
            this.label109.TabIndex = 160;
            this.label109.Text = "Fec. Fin :";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label110.Location = new System.Drawing.Point(592, 31);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(62, 13);
            this.label110.TabIndex = 159;
            this.label110.Text = "Fec. Inicio :";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label72.Location = new System.Drawing.Point(340, 31);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(46, 13);
            this.label72.TabIndex = 158;
            this.label72.Text = "Estado :";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.BackColor = System.Drawing.SystemColors.Desktop;
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label73.ForeColor = System.Drawing.Color.White;
            this.label73.Location = new System.Drawing.Point(433, 6);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(95, 13);
            this.label73.TabIndex = 156;
            this.label73.Text = "Datos de Etapa";
            this.label73.Visible = false;
            // 
            // lblBarraTitulo
            // 
            this.lblBarraTitulo.BackColor = System.Drawing.SystemColors.Desktop;
            this.lblBarraTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBarraTitulo.ForeColor = System.Drawing.Color.White;
            this.lblBarraTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblBarraTitulo.Name = "lblBarraTitulo";
            this.lblBarraTitulo.Size = new System.Drawing.Size(734, 24);
            this.lblBarraTitulo.TabIndex = 155;
            this.lblBarraTitulo.Text = "Datos de Etapa";
            this.lblBarraTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label111.Location = new System.Drawing.Point(9, 31);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(81, 13);
            this.label111.TabIndex = 153;
            this.label111.Text = "Nombre Etapa :";
            // 
            // UserEtapas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDatosEtapa);
            this.MinimumSize = new System.Drawing.Size(743, 397);
            this.Name = "UserEtapas";
            this.Size = new System.Drawing.Size(743, 397);
            this.grpDatosEtapa.ResumeLayout(false);
            this.grpDatosEtapa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEtapasTramite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EtapasBindingSource)).EndInit();
            this.grpGarante.ResumeLayout(false);
            this.grpGarante.PerformLayout();
            this.grpObservaciones.ResumeLayout(false);
            this.grpObservaciones.PerformLayout();
            this.grpRepresentante.ResumeLayout(false);
            this.grpRepresentante.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDatosEtapa;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNomOperadorFin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdRegistrarEtapa;
        private System.Windows.Forms.Button cmdAprobarEtapa;
        private Torbeto.Sim.Interfaz.Comun.UserControls.Grid gridEtapasTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreEtapaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreEtapaAnteriorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaHoraInicioDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaHoraFinDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreUsrIniciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn estadoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn observacionesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreUsrFinalizaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreRepresentanteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreGaranteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn loginUsrIniciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn loginUsrFinalizaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idEtapaTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idEtapaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idGaranteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idRepresentanteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUsrIniciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUsrFinalizaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idEtapaAnteriorDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource EtapasBindingSource;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.GroupBox grpGarante;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Button cmdAsociarGarEtapa;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlDocumentoGarEtapa;
        private System.Windows.Forms.Button cmdQuitaGarEtapa;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNacGarEtapa;
        private System.Windows.Forms.Button cmdFichaGarEtapa;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label61;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNombreGarEtapa;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNomEtapa;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNomOperador;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNroEtapa;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlEstadoEtapa;
        private System.Windows.Forms.GroupBox grpObservaciones;
        private System.Windows.Forms.Button cmdRetroE;
        private System.Windows.Forms.Button cmdRegistrarRepGar;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button cmdGrabarEtapa;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlObservacionEtapa;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.GroupBox grpRepresentante;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Button cmdAsociarRepEtapa;
        private System.Windows.Forms.Button cmdFichaRepEtapa;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlDocumentoRepEtapa;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label21;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNacRepEtapa;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button cmdQuitaRepEtapa;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNombreRepEtapa;
        private System.Windows.Forms.Label label104;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFecFinEtapa;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFecIniEtapa;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label lblBarraTitulo;
        private System.Windows.Forms.Label label111;
    }
}
