namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmTramiteEventoLista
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
            this.TramiteInmBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grdTramites = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdCerrar = new System.Windows.Forms.Button();
            this.cmdAceptar = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTramite = new System.Windows.Forms.Label();
            this.cmdBusquedaRapida = new System.Windows.Forms.PictureBox();
            this.ctlBusquedaRapida = new Texto();
            this.label1 = new System.Windows.Forms.Label();
            this.descDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idAreaActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descTipoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraRegDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.estadoActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idEtapaActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idGaranteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroTramiteOrigenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaFinDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDepActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTramiteActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desconectadoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gratuitoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nroDocSalidaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descPersonaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUltTipoEventoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPersonaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocSalidaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaDocSalidaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.observacionesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retenidoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.completoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idUsrDigitaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idMotivoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idOrganizacionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idRepresentanteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.torbetoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idMovMigratorioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUltimaEtapaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocGaranteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUltimoEventoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.culminadoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nroDocGaranteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codAnteriorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.erradoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idMotivoCancelacionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocRepresentanteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nroDocRepresentanteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDepOrigenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTipoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.automaticoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.importadoProvDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idUsrActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.canceladoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SeleccionColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IdOperadorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.TramiteInmBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTramites)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBusquedaRapida)).BeginInit();
            this.SuspendLayout();
            // 
            // TramiteInmBindingSource
            // 
            this.TramiteInmBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.TramiteInm);
            // 
            // grdTramites
            // 
            this.grdTramites.AllowUserToAddRows = false;
            this.grdTramites.AllowUserToOrderColumns = true;
            this.grdTramites.AllowUserToResizeRows = false;
            this.grdTramites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTramites.AutoGenerateColumns = false;
            this.grdTramites.BackgroundColor = System.Drawing.Color.Ivory;
            this.grdTramites.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdTramites.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdTramites.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.descDependenciaDataGridViewTextBoxColumn,
            this.idAreaActualDataGridViewTextBoxColumn,
            this.numeroTramiteDataGridViewTextBoxColumn,
            this.descTipoTramiteDataGridViewTextBoxColumn,
            this.fechaHoraRegDataGridViewTextBoxColumn,
            this.estadoActualDataGridViewTextBoxColumn,
            this.idEtapaActualDataGridViewTextBoxColumn,
            this.idGaranteDataGridViewTextBoxColumn,
            this.numeroTramiteOrigenDataGridViewTextBoxColumn,
            this.fechaFinDataGridViewTextBoxColumn,
            this.idDepActualDataGridViewTextBoxColumn,
            this.idTramiteActualDataGridViewTextBoxColumn,
            this.desconectadoDataGridViewCheckBoxColumn,
            this.gratuitoDataGridViewCheckBoxColumn,
            this.nroDocSalidaDataGridViewTextBoxColumn,
            this.descPersonaDataGridViewTextBoxColumn,
            this.idUltTipoEventoDataGridViewTextBoxColumn,
            this.idPersonaDataGridViewTextBoxColumn,
            this.idDocSalidaDataGridViewTextBoxColumn,
            this.fechaHoraDataGridViewTextBoxColumn,
            this.fechaDocSalidaDataGridViewTextBoxColumn,
            this.observacionesDataGridViewTextBoxColumn,
            this.retenidoDataGridViewCheckBoxColumn,
            this.completoDataGridViewCheckBoxColumn,
            this.idUsrDigitaDataGridViewTextBoxColumn,
            this.idDependenciaDataGridViewTextBoxColumn,
            this.idMotivoTramiteDataGridViewTextBoxColumn,
            this.idOrganizacionDataGridViewTextBoxColumn,
            this.idRepresentanteDataGridViewTextBoxColumn,
            this.torbetoDataGridViewCheckBoxColumn,
            this.idMovMigratorioDataGridViewTextBoxColumn,
            this.idUltimaEtapaDataGridViewTextBoxColumn,
            this.idDocGaranteDataGridViewTextBoxColumn,
            this.idUltimoEventoDataGridViewTextBoxColumn,
            this.culminadoDataGridViewCheckBoxColumn,
            this.nroDocGaranteDataGridViewTextBoxColumn,
            this.codAnteriorDataGridViewTextBoxColumn,
            this.erradoDataGridViewCheckBoxColumn,
            this.idMotivoCancelacionDataGridViewTextBoxColumn,
            this.idDocRepresentanteDataGridViewTextBoxColumn,
            this.nroDocRepresentanteDataGridViewTextBoxColumn,
            this.idDepOrigenDataGridViewTextBoxColumn,
            this.idTipoTramiteDataGridViewTextBoxColumn,
            this.automaticoDataGridViewCheckBoxColumn,
            this.importadoProvDataGridViewCheckBoxColumn,
            this.idUsrActualDataGridViewTextBoxColumn,
            this.canceladoDataGridViewCheckBoxColumn,
            this.SeleccionColumn,
            this.IdOperadorColumn});
            this.grdTramites.DataSource = this.TramiteInmBindingSource;
            this.grdTramites.Location = new System.Drawing.Point(0, 41);
            this.grdTramites.MultiSelect = false;
            this.grdTramites.Name = "grdTramites";
            this.grdTramites.ReadOnly = true;
            this.grdTramites.RowHeadersVisible = false;
            this.grdTramites.RowTemplate.Height = 19;
            this.grdTramites.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdTramites.Size = new System.Drawing.Size(719, 319);
            this.grdTramites.TabIndex = 64;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdCerrar);
            this.panel1.Controls.Add(this.cmdAceptar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 364);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(719, 50);
            this.panel1.TabIndex = 65;
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCerrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCerrar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdCerrar.Location = new System.Drawing.Point(615, 11);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(92, 27);
            this.cmdCerrar.TabIndex = 107;
            this.cmdCerrar.Text = "&Cerrar";
            this.cmdCerrar.UseVisualStyleBackColor = false;
            // 
            // cmdAceptar
            // 
            this.cmdAceptar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdAceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAceptar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdAceptar.Location = new System.Drawing.Point(484, 11);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(102, 27);
            this.cmdAceptar.TabIndex = 108;
            this.cmdAceptar.Text = "&Aceptar";
            this.cmdAceptar.UseVisualStyleBackColor = false;
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblTramite);
            this.panel2.Controls.Add(this.cmdBusquedaRapida);
            this.panel2.Controls.Add(this.ctlBusquedaRapida);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(719, 40);
            this.panel2.TabIndex = 66;
            // 
            // lblTramite
            // 
            this.lblTramite.AutoSize = true;
            this.lblTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTramite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblTramite.Location = new System.Drawing.Point(22, 15);
            this.lblTramite.Name = "lblTramite";
            this.lblTramite.Size = new System.Drawing.Size(97, 13);
            this.lblTramite.TabIndex = 6;
            this.lblTramite.Text = "Trámites Recibidos";
            // 
            // cmdBusquedaRapida
            // 
            this.cmdBusquedaRapida.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBusquedaRapida.BackColor = System.Drawing.SystemColors.Window;
            this.cmdBusquedaRapida.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.search;
            this.cmdBusquedaRapida.Location = new System.Drawing.Point(550, 14);
            this.cmdBusquedaRapida.Name = "cmdBusquedaRapida";
            this.cmdBusquedaRapida.Size = new System.Drawing.Size(16, 16);
            this.cmdBusquedaRapida.TabIndex = 4;
            this.cmdBusquedaRapida.TabStop = false;
            // 
            // ctlBusquedaRapida
            // 
            this.ctlBusquedaRapida.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlBusquedaRapida.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.Comment = "";
            this.ctlBusquedaRapida.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.Location = new System.Drawing.Point(548, 12);
            this.ctlBusquedaRapida.MargenIzquierdo = 20;
            this.ctlBusquedaRapida.Name = "ctlBusquedaRapida";
            this.ctlBusquedaRapida.Size = new System.Drawing.Size(159, 20);
            this.ctlBusquedaRapida.TabIndex = 3;
            this.ctlBusquedaRapida.TextChanged += new System.EventHandler(this.ctlBusquedaRapida_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(453, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Buscar Trámites :";
            // 
            // descDependenciaDataGridViewTextBoxColumn
            // 
            this.descDependenciaDataGridViewTextBoxColumn.DataPropertyName = "DescDependencia";
            this.descDependenciaDataGridViewTextBoxColumn.HeaderText = "Depend.";
            this.descDependenciaDataGridViewTextBoxColumn.Name = "descDependenciaDataGridViewTextBoxColumn";
            this.descDependenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.descDependenciaDataGridViewTextBoxColumn.Width = 50;
            // 
            // idAreaActualDataGridViewTextBoxColumn
            // 
            this.idAreaActualDataGridViewTextBoxColumn.DataPropertyName = "IdAreaActual";
            this.idAreaActualDataGridViewTextBoxColumn.HeaderText = "Área Actual";
            this.idAreaActualDataGridViewTextBoxColumn.Name = "idAreaActualDataGridViewTextBoxColumn";
            this.idAreaActualDataGridViewTextBoxColumn.ReadOnly = true;
            this.idAreaActualDataGridViewTextBoxColumn.Width = 75;
            // 
            // numeroTramiteDataGridViewTextBoxColumn
            // 
            this.numeroTramiteDataGridViewTextBoxColumn.DataPropertyName = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn.HeaderText = "Nro. Trámite";
            this.numeroTramiteDataGridViewTextBoxColumn.Name = "numeroTramiteDataGridViewTextBoxColumn";
            this.numeroTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // descTipoTramiteDataGridViewTextBoxColumn
            // 
            this.descTipoTramiteDataGridViewTextBoxColumn.DataPropertyName = "DescTipoTramite";
            this.descTipoTramiteDataGridViewTextBoxColumn.HeaderText = "Tipo Trámite";
            this.descTipoTramiteDataGridViewTextBoxColumn.Name = "descTipoTramiteDataGridViewTextBoxColumn";
            this.descTipoTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.descTipoTramiteDataGridViewTextBoxColumn.Width = 200;
            // 
            // fechaHoraRegDataGridViewTextBoxColumn
            // 
            this.fechaHoraRegDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraReg";
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            this.fechaHoraRegDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.fechaHoraRegDataGridViewTextBoxColumn.HeaderText = "FechaHora";
            this.fechaHoraRegDataGridViewTextBoxColumn.Name = "fechaHoraRegDataGridViewTextBoxColumn";
            this.fechaHoraRegDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaHoraRegDataGridViewTextBoxColumn.Width = 75;
            // 
            // estadoActualDataGridViewTextBoxColumn
            // 
            this.estadoActualDataGridViewTextBoxColumn.DataPropertyName = "EstadoActual";
            this.estadoActualDataGridViewTextBoxColumn.HeaderText = "Estado";
            this.estadoActualDataGridViewTextBoxColumn.Name = "estadoActualDataGridViewTextBoxColumn";
            this.estadoActualDataGridViewTextBoxColumn.ReadOnly = true;
            this.estadoActualDataGridViewTextBoxColumn.Width = 50;
            // 
            // idEtapaActualDataGridViewTextBoxColumn
            // 
            this.idEtapaActualDataGridViewTextBoxColumn.DataPropertyName = "IdEtapaActual";
            this.idEtapaActualDataGridViewTextBoxColumn.HeaderText = "IdEtapaActual";
            this.idEtapaActualDataGridViewTextBoxColumn.Name = "idEtapaActualDataGridViewTextBoxColumn";
            this.idEtapaActualDataGridViewTextBoxColumn.ReadOnly = true;
            this.idEtapaActualDataGridViewTextBoxColumn.Visible = false;
            // 
            // idGaranteDataGridViewTextBoxColumn
            // 
            this.idGaranteDataGridViewTextBoxColumn.DataPropertyName = "IdGarante";
            this.idGaranteDataGridViewTextBoxColumn.HeaderText = "IdGarante";
            this.idGaranteDataGridViewTextBoxColumn.Name = "idGaranteDataGridViewTextBoxColumn";
            this.idGaranteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idGaranteDataGridViewTextBoxColumn.Visible = false;
            // 
            // numeroTramiteOrigenDataGridViewTextBoxColumn
            // 
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.DataPropertyName = "NumeroTramiteOrigen";
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.HeaderText = "NumeroTramiteOrigen";
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.Name = "numeroTramiteOrigenDataGridViewTextBoxColumn";
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.ReadOnly = true;
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaFinDataGridViewTextBoxColumn
            // 
            this.fechaFinDataGridViewTextBoxColumn.DataPropertyName = "FechaFin";
            this.fechaFinDataGridViewTextBoxColumn.HeaderText = "FechaFin";
            this.fechaFinDataGridViewTextBoxColumn.Name = "fechaFinDataGridViewTextBoxColumn";
            this.fechaFinDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idDepActualDataGridViewTextBoxColumn
            // 
            this.idDepActualDataGridViewTextBoxColumn.DataPropertyName = "IdDepActual";
            this.idDepActualDataGridViewTextBoxColumn.HeaderText = "IdDepActual";
            this.idDepActualDataGridViewTextBoxColumn.Name = "idDepActualDataGridViewTextBoxColumn";
            this.idDepActualDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDepActualDataGridViewTextBoxColumn.Visible = false;
            // 
            // idTramiteActualDataGridViewTextBoxColumn
            // 
            this.idTramiteActualDataGridViewTextBoxColumn.DataPropertyName = "IdTramiteActual";
            this.idTramiteActualDataGridViewTextBoxColumn.HeaderText = "IdTramiteActual";
            this.idTramiteActualDataGridViewTextBoxColumn.Name = "idTramiteActualDataGridViewTextBoxColumn";
            this.idTramiteActualDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // desconectadoDataGridViewCheckBoxColumn
            // 
            this.desconectadoDataGridViewCheckBoxColumn.DataPropertyName = "Desconectado";
            this.desconectadoDataGridViewCheckBoxColumn.HeaderText = "Desconectado";
            this.desconectadoDataGridViewCheckBoxColumn.Name = "desconectadoDataGridViewCheckBoxColumn";
            this.desconectadoDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // gratuitoDataGridViewCheckBoxColumn
            // 
            this.gratuitoDataGridViewCheckBoxColumn.DataPropertyName = "Gratuito";
            this.gratuitoDataGridViewCheckBoxColumn.HeaderText = "Gratuito";
            this.gratuitoDataGridViewCheckBoxColumn.Name = "gratuitoDataGridViewCheckBoxColumn";
            this.gratuitoDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // nroDocSalidaDataGridViewTextBoxColumn
            // 
            this.nroDocSalidaDataGridViewTextBoxColumn.DataPropertyName = "NroDocSalida";
            this.nroDocSalidaDataGridViewTextBoxColumn.HeaderText = "NroDocSalida";
            this.nroDocSalidaDataGridViewTextBoxColumn.Name = "nroDocSalidaDataGridViewTextBoxColumn";
            this.nroDocSalidaDataGridViewTextBoxColumn.ReadOnly = true;
            this.nroDocSalidaDataGridViewTextBoxColumn.Visible = false;
            // 
            // descPersonaDataGridViewTextBoxColumn
            // 
            this.descPersonaDataGridViewTextBoxColumn.DataPropertyName = "DescPersona";
            this.descPersonaDataGridViewTextBoxColumn.HeaderText = "DescPersona";
            this.descPersonaDataGridViewTextBoxColumn.Name = "descPersonaDataGridViewTextBoxColumn";
            this.descPersonaDataGridViewTextBoxColumn.ReadOnly = true;
            this.descPersonaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUltTipoEventoDataGridViewTextBoxColumn
            // 
            this.idUltTipoEventoDataGridViewTextBoxColumn.DataPropertyName = "IdUltTipoEvento";
            this.idUltTipoEventoDataGridViewTextBoxColumn.HeaderText = "IdUltTipoEvento";
            this.idUltTipoEventoDataGridViewTextBoxColumn.Name = "idUltTipoEventoDataGridViewTextBoxColumn";
            this.idUltTipoEventoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idUltTipoEventoDataGridViewTextBoxColumn.Visible = false;
            // 
            // idPersonaDataGridViewTextBoxColumn
            // 
            this.idPersonaDataGridViewTextBoxColumn.DataPropertyName = "IdPersona";
            this.idPersonaDataGridViewTextBoxColumn.HeaderText = "IdPersona";
            this.idPersonaDataGridViewTextBoxColumn.Name = "idPersonaDataGridViewTextBoxColumn";
            this.idPersonaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idPersonaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDocSalidaDataGridViewTextBoxColumn
            // 
            this.idDocSalidaDataGridViewTextBoxColumn.DataPropertyName = "IdDocSalida";
            this.idDocSalidaDataGridViewTextBoxColumn.HeaderText = "IdDocSalida";
            this.idDocSalidaDataGridViewTextBoxColumn.Name = "idDocSalidaDataGridViewTextBoxColumn";
            this.idDocSalidaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDocSalidaDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaHoraDataGridViewTextBoxColumn
            // 
            this.fechaHoraDataGridViewTextBoxColumn.DataPropertyName = "FechaHora";
            this.fechaHoraDataGridViewTextBoxColumn.HeaderText = "FechaHora";
            this.fechaHoraDataGridViewTextBoxColumn.Name = "fechaHoraDataGridViewTextBoxColumn";
            this.fechaHoraDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaHoraDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaDocSalidaDataGridViewTextBoxColumn
            // 
            this.fechaDocSalidaDataGridViewTextBoxColumn.DataPropertyName = "FechaDocSalida";
            this.fechaDocSalidaDataGridViewTextBoxColumn.HeaderText = "FechaDocSalida";
            this.fechaDocSalidaDataGridViewTextBoxColumn.Name = "fechaDocSalidaDataGridViewTextBoxColumn";
            this.fechaDocSalidaDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaDocSalidaDataGridViewTextBoxColumn.Visible = false;
            // 
            // observacionesDataGridViewTextBoxColumn
            // 
            this.observacionesDataGridViewTextBoxColumn.DataPropertyName = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.HeaderText = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.Name = "observacionesDataGridViewTextBoxColumn";
            this.observacionesDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // retenidoDataGridViewCheckBoxColumn
            // 
            this.retenidoDataGridViewCheckBoxColumn.DataPropertyName = "Retenido";
            this.retenidoDataGridViewCheckBoxColumn.HeaderText = "Retenido";
            this.retenidoDataGridViewCheckBoxColumn.Name = "retenidoDataGridViewCheckBoxColumn";
            this.retenidoDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // completoDataGridViewCheckBoxColumn
            // 
            this.completoDataGridViewCheckBoxColumn.DataPropertyName = "Completo";
            this.completoDataGridViewCheckBoxColumn.HeaderText = "Completo";
            this.completoDataGridViewCheckBoxColumn.Name = "completoDataGridViewCheckBoxColumn";
            this.completoDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // idUsrDigitaDataGridViewTextBoxColumn
            // 
            this.idUsrDigitaDataGridViewTextBoxColumn.DataPropertyName = "IdUsrDigita";
            this.idUsrDigitaDataGridViewTextBoxColumn.HeaderText = "IdUsrDigita";
            this.idUsrDigitaDataGridViewTextBoxColumn.Name = "idUsrDigitaDataGridViewTextBoxColumn";
            this.idUsrDigitaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idUsrDigitaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDependenciaDataGridViewTextBoxColumn
            // 
            this.idDependenciaDataGridViewTextBoxColumn.DataPropertyName = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.HeaderText = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.Name = "idDependenciaDataGridViewTextBoxColumn";
            this.idDependenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDependenciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idMotivoTramiteDataGridViewTextBoxColumn
            // 
            this.idMotivoTramiteDataGridViewTextBoxColumn.DataPropertyName = "IdMotivoTramite";
            this.idMotivoTramiteDataGridViewTextBoxColumn.HeaderText = "IdMotivoTramite";
            this.idMotivoTramiteDataGridViewTextBoxColumn.Name = "idMotivoTramiteDataGridViewTextBoxColumn";
            this.idMotivoTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idMotivoTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idOrganizacionDataGridViewTextBoxColumn
            // 
            this.idOrganizacionDataGridViewTextBoxColumn.DataPropertyName = "IdOrganizacion";
            this.idOrganizacionDataGridViewTextBoxColumn.HeaderText = "IdOrganizacion";
            this.idOrganizacionDataGridViewTextBoxColumn.Name = "idOrganizacionDataGridViewTextBoxColumn";
            this.idOrganizacionDataGridViewTextBoxColumn.ReadOnly = true;
            this.idOrganizacionDataGridViewTextBoxColumn.Visible = false;
            // 
            // idRepresentanteDataGridViewTextBoxColumn
            // 
            this.idRepresentanteDataGridViewTextBoxColumn.DataPropertyName = "IdRepresentante";
            this.idRepresentanteDataGridViewTextBoxColumn.HeaderText = "IdRepresentante";
            this.idRepresentanteDataGridViewTextBoxColumn.Name = "idRepresentanteDataGridViewTextBoxColumn";
            this.idRepresentanteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idRepresentanteDataGridViewTextBoxColumn.Visible = false;
            // 
            // torbetoDataGridViewCheckBoxColumn
            // 
            this.torbetoDataGridViewCheckBoxColumn.DataPropertyName = "Torbeto";
            this.torbetoDataGridViewCheckBoxColumn.HeaderText = "Torbeto";
            this.torbetoDataGridViewCheckBoxColumn.Name = "torbetoDataGridViewCheckBoxColumn";
            this.torbetoDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // idMovMigratorioDataGridViewTextBoxColumn
            // 
            this.idMovMigratorioDataGridViewTextBoxColumn.DataPropertyName = "IdMovMigratorio";
            this.idMovMigratorioDataGridViewTextBoxColumn.HeaderText = "IdMovMigratorio";
            this.idMovMigratorioDataGridViewTextBoxColumn.Name = "idMovMigratorioDataGridViewTextBoxColumn";
            this.idMovMigratorioDataGridViewTextBoxColumn.ReadOnly = true;
            this.idMovMigratorioDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUltimaEtapaDataGridViewTextBoxColumn
            // 
            this.idUltimaEtapaDataGridViewTextBoxColumn.DataPropertyName = "IdUltimaEtapa";
            this.idUltimaEtapaDataGridViewTextBoxColumn.HeaderText = "IdUltimaEtapa";
            this.idUltimaEtapaDataGridViewTextBoxColumn.Name = "idUltimaEtapaDataGridViewTextBoxColumn";
            this.idUltimaEtapaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idUltimaEtapaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDocGaranteDataGridViewTextBoxColumn
            // 
            this.idDocGaranteDataGridViewTextBoxColumn.DataPropertyName = "IdDocGarante";
            this.idDocGaranteDataGridViewTextBoxColumn.HeaderText = "IdDocGarante";
            this.idDocGaranteDataGridViewTextBoxColumn.Name = "idDocGaranteDataGridViewTextBoxColumn";
            this.idDocGaranteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDocGaranteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUltimoEventoDataGridViewTextBoxColumn
            // 
            this.idUltimoEventoDataGridViewTextBoxColumn.DataPropertyName = "IdUltimoEvento";
            this.idUltimoEventoDataGridViewTextBoxColumn.HeaderText = "IdUltimoEvento";
            this.idUltimoEventoDataGridViewTextBoxColumn.Name = "idUltimoEventoDataGridViewTextBoxColumn";
            this.idUltimoEventoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idUltimoEventoDataGridViewTextBoxColumn.Visible = false;
            // 
            // culminadoDataGridViewCheckBoxColumn
            // 
            this.culminadoDataGridViewCheckBoxColumn.DataPropertyName = "Culminado";
            this.culminadoDataGridViewCheckBoxColumn.HeaderText = "Culminado";
            this.culminadoDataGridViewCheckBoxColumn.Name = "culminadoDataGridViewCheckBoxColumn";
            this.culminadoDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // nroDocGaranteDataGridViewTextBoxColumn
            // 
            this.nroDocGaranteDataGridViewTextBoxColumn.DataPropertyName = "NroDocGarante";
            this.nroDocGaranteDataGridViewTextBoxColumn.HeaderText = "NroDocGarante";
            this.nroDocGaranteDataGridViewTextBoxColumn.Name = "nroDocGaranteDataGridViewTextBoxColumn";
            this.nroDocGaranteDataGridViewTextBoxColumn.ReadOnly = true;
            this.nroDocGaranteDataGridViewTextBoxColumn.Visible = false;
            // 
            // codAnteriorDataGridViewTextBoxColumn
            // 
            this.codAnteriorDataGridViewTextBoxColumn.DataPropertyName = "CodAnterior";
            this.codAnteriorDataGridViewTextBoxColumn.HeaderText = "CodAnterior";
            this.codAnteriorDataGridViewTextBoxColumn.Name = "codAnteriorDataGridViewTextBoxColumn";
            this.codAnteriorDataGridViewTextBoxColumn.ReadOnly = true;
            this.codAnteriorDataGridViewTextBoxColumn.Visible = false;
            // 
            // erradoDataGridViewCheckBoxColumn
            // 
            this.erradoDataGridViewCheckBoxColumn.DataPropertyName = "Errado";
            this.erradoDataGridViewCheckBoxColumn.HeaderText = "Errado";
            this.erradoDataGridViewCheckBoxColumn.Name = "erradoDataGridViewCheckBoxColumn";
            this.erradoDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // idMotivoCancelacionDataGridViewTextBoxColumn
            // 
            this.idMotivoCancelacionDataGridViewTextBoxColumn.DataPropertyName = "IdMotivoCancelacion";
            this.idMotivoCancelacionDataGridViewTextBoxColumn.HeaderText = "IdMotivoCancelacion";
            this.idMotivoCancelacionDataGridViewTextBoxColumn.Name = "idMotivoCancelacionDataGridViewTextBoxColumn";
            this.idMotivoCancelacionDataGridViewTextBoxColumn.ReadOnly = true;
            this.idMotivoCancelacionDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDocRepresentanteDataGridViewTextBoxColumn
            // 
            this.idDocRepresentanteDataGridViewTextBoxColumn.DataPropertyName = "IdDocRepresentante";
            this.idDocRepresentanteDataGridViewTextBoxColumn.HeaderText = "IdDocRepresentante";
            this.idDocRepresentanteDataGridViewTextBoxColumn.Name = "idDocRepresentanteDataGridViewTextBoxColumn";
            this.idDocRepresentanteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDocRepresentanteDataGridViewTextBoxColumn.Visible = false;
            // 
            // nroDocRepresentanteDataGridViewTextBoxColumn
            // 
            this.nroDocRepresentanteDataGridViewTextBoxColumn.DataPropertyName = "NroDocRepresentante";
            this.nroDocRepresentanteDataGridViewTextBoxColumn.HeaderText = "NroDocRepresentante";
            this.nroDocRepresentanteDataGridViewTextBoxColumn.Name = "nroDocRepresentanteDataGridViewTextBoxColumn";
            this.nroDocRepresentanteDataGridViewTextBoxColumn.ReadOnly = true;
            this.nroDocRepresentanteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDepOrigenDataGridViewTextBoxColumn
            // 
            this.idDepOrigenDataGridViewTextBoxColumn.DataPropertyName = "IdDepOrigen";
            this.idDepOrigenDataGridViewTextBoxColumn.HeaderText = "IdDepOrigen";
            this.idDepOrigenDataGridViewTextBoxColumn.Name = "idDepOrigenDataGridViewTextBoxColumn";
            this.idDepOrigenDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDepOrigenDataGridViewTextBoxColumn.Visible = false;
            // 
            // idTipoTramiteDataGridViewTextBoxColumn
            // 
            this.idTipoTramiteDataGridViewTextBoxColumn.DataPropertyName = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn.HeaderText = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn.Name = "idTipoTramiteDataGridViewTextBoxColumn";
            this.idTipoTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idTipoTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // automaticoDataGridViewCheckBoxColumn
            // 
            this.automaticoDataGridViewCheckBoxColumn.DataPropertyName = "Automatico";
            this.automaticoDataGridViewCheckBoxColumn.HeaderText = "Automatico";
            this.automaticoDataGridViewCheckBoxColumn.Name = "automaticoDataGridViewCheckBoxColumn";
            this.automaticoDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // importadoProvDataGridViewCheckBoxColumn
            // 
            this.importadoProvDataGridViewCheckBoxColumn.DataPropertyName = "ImportadoProv";
            this.importadoProvDataGridViewCheckBoxColumn.HeaderText = "ImportadoProv";
            this.importadoProvDataGridViewCheckBoxColumn.Name = "importadoProvDataGridViewCheckBoxColumn";
            this.importadoProvDataGridViewCheckBoxColumn.ReadOnly = true;
            this.importadoProvDataGridViewCheckBoxColumn.Visible = false;
            // 
            // idUsrActualDataGridViewTextBoxColumn
            // 
            this.idUsrActualDataGridViewTextBoxColumn.DataPropertyName = "IdUsrActual";
            this.idUsrActualDataGridViewTextBoxColumn.HeaderText = "IdUsrActual";
            this.idUsrActualDataGridViewTextBoxColumn.Name = "idUsrActualDataGridViewTextBoxColumn";
            this.idUsrActualDataGridViewTextBoxColumn.ReadOnly = true;
            this.idUsrActualDataGridViewTextBoxColumn.Visible = false;
            // 
            // canceladoDataGridViewCheckBoxColumn
            // 
            this.canceladoDataGridViewCheckBoxColumn.DataPropertyName = "Cancelado";
            this.canceladoDataGridViewCheckBoxColumn.HeaderText = "Cancelado";
            this.canceladoDataGridViewCheckBoxColumn.Name = "canceladoDataGridViewCheckBoxColumn";
            this.canceladoDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // SeleccionColumn
            // 
            this.SeleccionColumn.FalseValue = "0";
            this.SeleccionColumn.HeaderText = "Selec.";
            this.SeleccionColumn.IndeterminateValue = "1";
            this.SeleccionColumn.Name = "SeleccionColumn";
            this.SeleccionColumn.ReadOnly = true;
            this.SeleccionColumn.TrueValue = "1";
            this.SeleccionColumn.Width = 40;
            // 
            // IdOperadorColumn
            // 
            this.IdOperadorColumn.HeaderText = "IdOperador";
            this.IdOperadorColumn.Name = "IdOperadorColumn";
            this.IdOperadorColumn.ReadOnly = true;
            this.IdOperadorColumn.Visible = false;
            // 
            // FrmTramiteEventoLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 414);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grdTramites);
            this.Name = "FrmTramiteEventoLista";
            this.Text = "Tramite en Evento";
            this.Load += new System.EventHandler(this.FrmTramiteEventoLista_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TramiteInmBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTramites)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBusquedaRapida)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource TramiteInmBindingSource;
        private System.Windows.Forms.DataGridView grdTramites;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button cmdCerrar;
        private System.Windows.Forms.Button cmdAceptar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox cmdBusquedaRapida;
        private Texto ctlBusquedaRapida;
        private System.Windows.Forms.Label lblTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn descDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idAreaActualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descTipoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaHoraRegDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn estadoActualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idEtapaActualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idGaranteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroTramiteOrigenDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaFinDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDepActualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idTramiteActualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn desconectadoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn gratuitoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nroDocSalidaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descPersonaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUltTipoEventoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idPersonaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDocSalidaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaHoraDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaDocSalidaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn observacionesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn retenidoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn completoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUsrDigitaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idMotivoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idOrganizacionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idRepresentanteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn torbetoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idMovMigratorioDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUltimaEtapaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDocGaranteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUltimoEventoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn culminadoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nroDocGaranteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codAnteriorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn erradoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idMotivoCancelacionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDocRepresentanteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nroDocRepresentanteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDepOrigenDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idTipoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn automaticoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn importadoProvDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUsrActualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn canceladoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SeleccionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdOperadorColumn;
    }
}
