using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmTramiteRecibir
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

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdAceptarExp = new System.Windows.Forms.DataGridView();
            this.recibido = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.numeroTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescTipoTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstadoDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EventoDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UsrOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AreaOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MotEvento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObsEvento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.completoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idAreaActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idGaranteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroTramiteOrigenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaFinDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDepActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraRegDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTramiteActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desconectadoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gratuitoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nroDocSalidaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descPersonaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUltTipoEventoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPersonaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.estadoActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocSalidaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaDocSalidaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.observacionesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retenidoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idUsrDigitaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idMotivoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idOrganizacionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idRepresentanteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.torbetoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idMovMigratorioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUltimaEtapaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idEtapaActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocGaranteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUltimoEventoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.automaticoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.culminadoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nroDocGaranteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.canceladoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.codAnteriorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.erradoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idMotivoCancelacionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocRepresentanteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nroDocRepresentanteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descTipoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDepOrigenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTipoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.importadoProvDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idUsrActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tramiteInmBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cmdCerrar = new System.Windows.Forms.Button();
            this.cmdRecibir = new System.Windows.Forms.Button();
            this.chkOpcion = new System.Windows.Forms.CheckBox();
            this.lblCant = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.grdAceptarExpNac = new System.Windows.Forms.DataGridView();
            this.MarcarRec = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.numeroTramiteDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descTipoTramiteDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Estado_Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Evento_Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Usr_Origen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Area_Origen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mot_Evento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Obs_Evento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDepOrigenDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDepActualDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idAreaActualDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUsrActualDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.estadoActualDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocSalidaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nroDocSalidaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaDocSalidaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaFinDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.completoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idEtapaActualDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUltimaEtapaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUltimoEventoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUltTipoEventoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDependenciaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPersonaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTipoTramiteDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idMotivoTramiteDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idMotivoCancelacionDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraRegDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.culminadoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.canceladoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gratuitoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.automaticoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.numeroTramiteOrigenDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.erradoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.torbetoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.codAnteriorDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.importadoProvDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.retenidoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.desconectadoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.observacionesDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descPersonaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descDependenciaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTramiteActualDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tramiteNacBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblDel = new System.Windows.Forms.Label();
            this.ctlFiltrar = new System.Windows.Forms.CheckBox();
            this.ctlFecFin = new System.Windows.Forms.DateTimePicker();
            this.lblAl = new System.Windows.Forms.Label();
            this.grpFilFec = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlDesTipo = new System.Windows.Forms.Label();
            this.ctlTipoTramite = new Texto();
            this.ctlFecIni = new DateTimex();
            this.ctlBuscar = new Texto();
            ((System.ComponentModel.ISupportInitialize)(this.grdAceptarExp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tramiteInmBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAceptarExpNac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tramiteNacBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // grdAceptarExp
            // 
            this.grdAceptarExp.AllowUserToAddRows = false;
            this.grdAceptarExp.AllowUserToDeleteRows = false;
            this.grdAceptarExp.AllowUserToOrderColumns = true;
            this.grdAceptarExp.AutoGenerateColumns = false;
            this.grdAceptarExp.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdAceptarExp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdAceptarExp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAceptarExp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numeroTramiteDataGridViewTextBoxColumn,
            this.DescTipoTramite,
            this.completoDataGridViewCheckBoxColumn,
            this.idAreaActualDataGridViewTextBoxColumn,
            this.idGaranteDataGridViewTextBoxColumn,
            this.descDependenciaDataGridViewTextBoxColumn,
            this.numeroTramiteOrigenDataGridViewTextBoxColumn,
            this.fechaFinDataGridViewTextBoxColumn,
            this.idDepActualDataGridViewTextBoxColumn,
            this.fechaHoraRegDataGridViewTextBoxColumn,
            this.idTramiteActualDataGridViewTextBoxColumn,
            this.desconectadoDataGridViewCheckBoxColumn,
            this.gratuitoDataGridViewCheckBoxColumn,
            this.nroDocSalidaDataGridViewTextBoxColumn,
            this.descPersonaDataGridViewTextBoxColumn,
            this.idUltTipoEventoDataGridViewTextBoxColumn,
            this.idPersonaDataGridViewTextBoxColumn,
            this.estadoActualDataGridViewTextBoxColumn,
            this.idDocSalidaDataGridViewTextBoxColumn,
            this.fechaHoraDataGridViewTextBoxColumn,
            this.fechaDocSalidaDataGridViewTextBoxColumn,
            this.observacionesDataGridViewTextBoxColumn,
            this.retenidoDataGridViewCheckBoxColumn,
            this.idUsrDigitaDataGridViewTextBoxColumn,
            this.idDependenciaDataGridViewTextBoxColumn,
            this.idMotivoTramiteDataGridViewTextBoxColumn,
            this.idOrganizacionDataGridViewTextBoxColumn,
            this.idRepresentanteDataGridViewTextBoxColumn,
            this.torbetoDataGridViewCheckBoxColumn,
            this.idMovMigratorioDataGridViewTextBoxColumn,
            this.idUltimaEtapaDataGridViewTextBoxColumn,
            this.idEtapaActualDataGridViewTextBoxColumn,
            this.idDocGaranteDataGridViewTextBoxColumn,
            this.idUltimoEventoDataGridViewTextBoxColumn,
            this.automaticoDataGridViewCheckBoxColumn,
            this.culminadoDataGridViewCheckBoxColumn,
            this.nroDocGaranteDataGridViewTextBoxColumn,
            this.canceladoDataGridViewCheckBoxColumn,
            this.codAnteriorDataGridViewTextBoxColumn,
            this.erradoDataGridViewCheckBoxColumn,
            this.idMotivoCancelacionDataGridViewTextBoxColumn,
            this.idDocRepresentanteDataGridViewTextBoxColumn,
            this.nroDocRepresentanteDataGridViewTextBoxColumn,
            this.descTipoTramiteDataGridViewTextBoxColumn,
            this.idDepOrigenDataGridViewTextBoxColumn,
            this.idTipoTramiteDataGridViewTextBoxColumn,
            this.importadoProvDataGridViewCheckBoxColumn,
            this.idUsrActualDataGridViewTextBoxColumn,
            this.recibido,
            this.EstadoDesc,
            this.EventoDesc,
            this.UsrOrigen,
            this.AreaOrigen,
            this.MotEvento,
            this.ObsEvento});
            this.grdAceptarExp.DataSource = this.tramiteInmBindingSource;
            this.grdAceptarExp.Location = new System.Drawing.Point(2, 69);
            this.grdAceptarExp.Name = "grdAceptarExp";
            this.grdAceptarExp.RowHeadersVisible = false;
            this.grdAceptarExp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdAceptarExp.Size = new System.Drawing.Size(599, 289);
            this.grdAceptarExp.TabIndex = 48;
            this.grdAceptarExp.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdAceptarExp_RowsAdded);
            // 
            // recibido
            // 
            this.recibido.FalseValue = "0";
            this.recibido.HeaderText = "Marcar recibido";
            this.recibido.IndeterminateValue = "0";
            this.recibido.Name = "recibido";
            this.recibido.TrueValue = "1";
            this.recibido.Width = 50;
            // 
            // numeroTramiteDataGridViewTextBoxColumn
            // 
            this.numeroTramiteDataGridViewTextBoxColumn.DataPropertyName = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn.HeaderText = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn.Name = "numeroTramiteDataGridViewTextBoxColumn";
            // 
            // DescTipoTramite
            // 
            this.DescTipoTramite.DataPropertyName = "DescTipoTramite";
            this.DescTipoTramite.HeaderText = "DescTipoTramite";
            this.DescTipoTramite.Name = "DescTipoTramite";
            this.DescTipoTramite.Width = 150;
            // 
            // EstadoDesc
            // 
            this.EstadoDesc.HeaderText = "Desc. Estado";
            this.EstadoDesc.Name = "EstadoDesc";
            // 
            // EventoDesc
            // 
            this.EventoDesc.HeaderText = "Desc. Evento";
            this.EventoDesc.Name = "EventoDesc";
            // 
            // UsrOrigen
            // 
            this.UsrOrigen.HeaderText = "Usuario Origen";
            this.UsrOrigen.Name = "UsrOrigen";
            // 
            // AreaOrigen
            // 
            this.AreaOrigen.HeaderText = "Area Origen";
            this.AreaOrigen.Name = "AreaOrigen";
            // 
            // MotEvento
            // 
            this.MotEvento.HeaderText = "Motivo";
            this.MotEvento.Name = "MotEvento";
            // 
            // ObsEvento
            // 
            this.ObsEvento.HeaderText = "Observación";
            this.ObsEvento.Name = "ObsEvento";
            // 
            // completoDataGridViewCheckBoxColumn
            // 
            this.completoDataGridViewCheckBoxColumn.DataPropertyName = "Completo";
            this.completoDataGridViewCheckBoxColumn.HeaderText = "Completo";
            this.completoDataGridViewCheckBoxColumn.Name = "completoDataGridViewCheckBoxColumn";
            this.completoDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // idAreaActualDataGridViewTextBoxColumn
            // 
            this.idAreaActualDataGridViewTextBoxColumn.DataPropertyName = "IdAreaActual";
            this.idAreaActualDataGridViewTextBoxColumn.HeaderText = "IdAreaActual";
            this.idAreaActualDataGridViewTextBoxColumn.Name = "idAreaActualDataGridViewTextBoxColumn";
            this.idAreaActualDataGridViewTextBoxColumn.Visible = false;
            // 
            // idGaranteDataGridViewTextBoxColumn
            // 
            this.idGaranteDataGridViewTextBoxColumn.DataPropertyName = "IdGarante";
            this.idGaranteDataGridViewTextBoxColumn.HeaderText = "IdGarante";
            this.idGaranteDataGridViewTextBoxColumn.Name = "idGaranteDataGridViewTextBoxColumn";
            this.idGaranteDataGridViewTextBoxColumn.Visible = false;
            // 
            // descDependenciaDataGridViewTextBoxColumn
            // 
            this.descDependenciaDataGridViewTextBoxColumn.DataPropertyName = "DescDependencia";
            this.descDependenciaDataGridViewTextBoxColumn.HeaderText = "DescDependencia";
            this.descDependenciaDataGridViewTextBoxColumn.Name = "descDependenciaDataGridViewTextBoxColumn";
            this.descDependenciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // numeroTramiteOrigenDataGridViewTextBoxColumn
            // 
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.DataPropertyName = "NumeroTramiteOrigen";
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.HeaderText = "NumeroTramiteOrigen";
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.Name = "numeroTramiteOrigenDataGridViewTextBoxColumn";
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaFinDataGridViewTextBoxColumn
            // 
            this.fechaFinDataGridViewTextBoxColumn.DataPropertyName = "FechaFin";
            this.fechaFinDataGridViewTextBoxColumn.HeaderText = "FechaFin";
            this.fechaFinDataGridViewTextBoxColumn.Name = "fechaFinDataGridViewTextBoxColumn";
            this.fechaFinDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDepActualDataGridViewTextBoxColumn
            // 
            this.idDepActualDataGridViewTextBoxColumn.DataPropertyName = "IdDepActual";
            this.idDepActualDataGridViewTextBoxColumn.HeaderText = "IdDepActual";
            this.idDepActualDataGridViewTextBoxColumn.Name = "idDepActualDataGridViewTextBoxColumn";
            this.idDepActualDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaHoraRegDataGridViewTextBoxColumn
            // 
            this.fechaHoraRegDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraReg";
            this.fechaHoraRegDataGridViewTextBoxColumn.HeaderText = "FechaHoraReg";
            this.fechaHoraRegDataGridViewTextBoxColumn.Name = "fechaHoraRegDataGridViewTextBoxColumn";
            this.fechaHoraRegDataGridViewTextBoxColumn.Visible = false;
            // 
            // idTramiteActualDataGridViewTextBoxColumn
            // 
            this.idTramiteActualDataGridViewTextBoxColumn.DataPropertyName = "IdTramiteActual";
            this.idTramiteActualDataGridViewTextBoxColumn.HeaderText = "IdTramiteActual";
            this.idTramiteActualDataGridViewTextBoxColumn.Name = "idTramiteActualDataGridViewTextBoxColumn";
            this.idTramiteActualDataGridViewTextBoxColumn.Visible = false;
            // 
            // desconectadoDataGridViewCheckBoxColumn
            // 
            this.desconectadoDataGridViewCheckBoxColumn.DataPropertyName = "Desconectado";
            this.desconectadoDataGridViewCheckBoxColumn.HeaderText = "Desconectado";
            this.desconectadoDataGridViewCheckBoxColumn.Name = "desconectadoDataGridViewCheckBoxColumn";
            this.desconectadoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // gratuitoDataGridViewCheckBoxColumn
            // 
            this.gratuitoDataGridViewCheckBoxColumn.DataPropertyName = "Gratuito";
            this.gratuitoDataGridViewCheckBoxColumn.HeaderText = "Gratuito";
            this.gratuitoDataGridViewCheckBoxColumn.Name = "gratuitoDataGridViewCheckBoxColumn";
            this.gratuitoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // nroDocSalidaDataGridViewTextBoxColumn
            // 
            this.nroDocSalidaDataGridViewTextBoxColumn.DataPropertyName = "NroDocSalida";
            this.nroDocSalidaDataGridViewTextBoxColumn.HeaderText = "NroDocSalida";
            this.nroDocSalidaDataGridViewTextBoxColumn.Name = "nroDocSalidaDataGridViewTextBoxColumn";
            this.nroDocSalidaDataGridViewTextBoxColumn.Visible = false;
            // 
            // descPersonaDataGridViewTextBoxColumn
            // 
            this.descPersonaDataGridViewTextBoxColumn.DataPropertyName = "DescPersona";
            this.descPersonaDataGridViewTextBoxColumn.HeaderText = "DescPersona";
            this.descPersonaDataGridViewTextBoxColumn.Name = "descPersonaDataGridViewTextBoxColumn";
            this.descPersonaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUltTipoEventoDataGridViewTextBoxColumn
            // 
            this.idUltTipoEventoDataGridViewTextBoxColumn.DataPropertyName = "IdUltTipoEvento";
            this.idUltTipoEventoDataGridViewTextBoxColumn.HeaderText = "IdUltTipoEvento";
            this.idUltTipoEventoDataGridViewTextBoxColumn.Name = "idUltTipoEventoDataGridViewTextBoxColumn";
            this.idUltTipoEventoDataGridViewTextBoxColumn.Visible = false;
            // 
            // idPersonaDataGridViewTextBoxColumn
            // 
            this.idPersonaDataGridViewTextBoxColumn.DataPropertyName = "IdPersona";
            this.idPersonaDataGridViewTextBoxColumn.HeaderText = "IdPersona";
            this.idPersonaDataGridViewTextBoxColumn.Name = "idPersonaDataGridViewTextBoxColumn";
            this.idPersonaDataGridViewTextBoxColumn.Visible = false;
            // 
            // estadoActualDataGridViewTextBoxColumn
            // 
            this.estadoActualDataGridViewTextBoxColumn.DataPropertyName = "EstadoActual";
            this.estadoActualDataGridViewTextBoxColumn.HeaderText = "EstadoActual";
            this.estadoActualDataGridViewTextBoxColumn.Name = "estadoActualDataGridViewTextBoxColumn";
            this.estadoActualDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDocSalidaDataGridViewTextBoxColumn
            // 
            this.idDocSalidaDataGridViewTextBoxColumn.DataPropertyName = "IdDocSalida";
            this.idDocSalidaDataGridViewTextBoxColumn.HeaderText = "IdDocSalida";
            this.idDocSalidaDataGridViewTextBoxColumn.Name = "idDocSalidaDataGridViewTextBoxColumn";
            this.idDocSalidaDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaHoraDataGridViewTextBoxColumn
            // 
            this.fechaHoraDataGridViewTextBoxColumn.DataPropertyName = "FechaHora";
            this.fechaHoraDataGridViewTextBoxColumn.HeaderText = "FechaHora";
            this.fechaHoraDataGridViewTextBoxColumn.Name = "fechaHoraDataGridViewTextBoxColumn";
            this.fechaHoraDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaDocSalidaDataGridViewTextBoxColumn
            // 
            this.fechaDocSalidaDataGridViewTextBoxColumn.DataPropertyName = "FechaDocSalida";
            this.fechaDocSalidaDataGridViewTextBoxColumn.HeaderText = "FechaDocSalida";
            this.fechaDocSalidaDataGridViewTextBoxColumn.Name = "fechaDocSalidaDataGridViewTextBoxColumn";
            this.fechaDocSalidaDataGridViewTextBoxColumn.Visible = false;
            // 
            // observacionesDataGridViewTextBoxColumn
            // 
            this.observacionesDataGridViewTextBoxColumn.DataPropertyName = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.HeaderText = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.Name = "observacionesDataGridViewTextBoxColumn";
            this.observacionesDataGridViewTextBoxColumn.Visible = false;
            // 
            // retenidoDataGridViewCheckBoxColumn
            // 
            this.retenidoDataGridViewCheckBoxColumn.DataPropertyName = "Retenido";
            this.retenidoDataGridViewCheckBoxColumn.HeaderText = "Retenido";
            this.retenidoDataGridViewCheckBoxColumn.Name = "retenidoDataGridViewCheckBoxColumn";
            this.retenidoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // idUsrDigitaDataGridViewTextBoxColumn
            // 
            this.idUsrDigitaDataGridViewTextBoxColumn.DataPropertyName = "IdUsrDigita";
            this.idUsrDigitaDataGridViewTextBoxColumn.HeaderText = "IdUsrDigita";
            this.idUsrDigitaDataGridViewTextBoxColumn.Name = "idUsrDigitaDataGridViewTextBoxColumn";
            this.idUsrDigitaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDependenciaDataGridViewTextBoxColumn
            // 
            this.idDependenciaDataGridViewTextBoxColumn.DataPropertyName = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.HeaderText = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.Name = "idDependenciaDataGridViewTextBoxColumn";
            this.idDependenciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idMotivoTramiteDataGridViewTextBoxColumn
            // 
            this.idMotivoTramiteDataGridViewTextBoxColumn.DataPropertyName = "IdMotivoTramite";
            this.idMotivoTramiteDataGridViewTextBoxColumn.HeaderText = "IdMotivoTramite";
            this.idMotivoTramiteDataGridViewTextBoxColumn.Name = "idMotivoTramiteDataGridViewTextBoxColumn";
            this.idMotivoTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idOrganizacionDataGridViewTextBoxColumn
            // 
            this.idOrganizacionDataGridViewTextBoxColumn.DataPropertyName = "IdOrganizacion";
            this.idOrganizacionDataGridViewTextBoxColumn.HeaderText = "IdOrganizacion";
            this.idOrganizacionDataGridViewTextBoxColumn.Name = "idOrganizacionDataGridViewTextBoxColumn";
            this.idOrganizacionDataGridViewTextBoxColumn.Visible = false;
            // 
            // idRepresentanteDataGridViewTextBoxColumn
            // 
            this.idRepresentanteDataGridViewTextBoxColumn.DataPropertyName = "IdRepresentante";
            this.idRepresentanteDataGridViewTextBoxColumn.HeaderText = "IdRepresentante";
            this.idRepresentanteDataGridViewTextBoxColumn.Name = "idRepresentanteDataGridViewTextBoxColumn";
            this.idRepresentanteDataGridViewTextBoxColumn.Visible = false;
            // 
            // torbetoDataGridViewCheckBoxColumn
            // 
            this.torbetoDataGridViewCheckBoxColumn.DataPropertyName = "Torbeto";
            this.torbetoDataGridViewCheckBoxColumn.HeaderText = "Torbeto";
            this.torbetoDataGridViewCheckBoxColumn.Name = "torbetoDataGridViewCheckBoxColumn";
            this.torbetoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // idMovMigratorioDataGridViewTextBoxColumn
            // 
            this.idMovMigratorioDataGridViewTextBoxColumn.DataPropertyName = "IdMovMigratorio";
            this.idMovMigratorioDataGridViewTextBoxColumn.HeaderText = "IdMovMigratorio";
            this.idMovMigratorioDataGridViewTextBoxColumn.Name = "idMovMigratorioDataGridViewTextBoxColumn";
            this.idMovMigratorioDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUltimaEtapaDataGridViewTextBoxColumn
            // 
            this.idUltimaEtapaDataGridViewTextBoxColumn.DataPropertyName = "IdUltimaEtapa";
            this.idUltimaEtapaDataGridViewTextBoxColumn.HeaderText = "IdUltimaEtapa";
            this.idUltimaEtapaDataGridViewTextBoxColumn.Name = "idUltimaEtapaDataGridViewTextBoxColumn";
            this.idUltimaEtapaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idEtapaActualDataGridViewTextBoxColumn
            // 
            this.idEtapaActualDataGridViewTextBoxColumn.DataPropertyName = "IdEtapaActual";
            this.idEtapaActualDataGridViewTextBoxColumn.HeaderText = "IdEtapaActual";
            this.idEtapaActualDataGridViewTextBoxColumn.Name = "idEtapaActualDataGridViewTextBoxColumn";
            this.idEtapaActualDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDocGaranteDataGridViewTextBoxColumn
            // 
            this.idDocGaranteDataGridViewTextBoxColumn.DataPropertyName = "IdDocGarante";
            this.idDocGaranteDataGridViewTextBoxColumn.HeaderText = "IdDocGarante";
            this.idDocGaranteDataGridViewTextBoxColumn.Name = "idDocGaranteDataGridViewTextBoxColumn";
            this.idDocGaranteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUltimoEventoDataGridViewTextBoxColumn
            // 
            this.idUltimoEventoDataGridViewTextBoxColumn.DataPropertyName = "IdUltimoEvento";
            this.idUltimoEventoDataGridViewTextBoxColumn.HeaderText = "IdUltimoEvento";
            this.idUltimoEventoDataGridViewTextBoxColumn.Name = "idUltimoEventoDataGridViewTextBoxColumn";
            this.idUltimoEventoDataGridViewTextBoxColumn.Visible = false;
            // 
            // automaticoDataGridViewCheckBoxColumn
            // 
            this.automaticoDataGridViewCheckBoxColumn.DataPropertyName = "Automatico";
            this.automaticoDataGridViewCheckBoxColumn.HeaderText = "Automatico";
            this.automaticoDataGridViewCheckBoxColumn.Name = "automaticoDataGridViewCheckBoxColumn";
            this.automaticoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // culminadoDataGridViewCheckBoxColumn
            // 
            this.culminadoDataGridViewCheckBoxColumn.DataPropertyName = "Culminado";
            this.culminadoDataGridViewCheckBoxColumn.HeaderText = "Culminado";
            this.culminadoDataGridViewCheckBoxColumn.Name = "culminadoDataGridViewCheckBoxColumn";
            this.culminadoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // nroDocGaranteDataGridViewTextBoxColumn
            // 
            this.nroDocGaranteDataGridViewTextBoxColumn.DataPropertyName = "NroDocGarante";
            this.nroDocGaranteDataGridViewTextBoxColumn.HeaderText = "NroDocGarante";
            this.nroDocGaranteDataGridViewTextBoxColumn.Name = "nroDocGaranteDataGridViewTextBoxColumn";
            this.nroDocGaranteDataGridViewTextBoxColumn.Visible = false;
            // 
            // canceladoDataGridViewCheckBoxColumn
            // 
            this.canceladoDataGridViewCheckBoxColumn.DataPropertyName = "Cancelado";
            this.canceladoDataGridViewCheckBoxColumn.HeaderText = "Cancelado";
            this.canceladoDataGridViewCheckBoxColumn.Name = "canceladoDataGridViewCheckBoxColumn";
            this.canceladoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // codAnteriorDataGridViewTextBoxColumn
            // 
            this.codAnteriorDataGridViewTextBoxColumn.DataPropertyName = "CodAnterior";
            this.codAnteriorDataGridViewTextBoxColumn.HeaderText = "CodAnterior";
            this.codAnteriorDataGridViewTextBoxColumn.Name = "codAnteriorDataGridViewTextBoxColumn";
            this.codAnteriorDataGridViewTextBoxColumn.Visible = false;
            // 
            // erradoDataGridViewCheckBoxColumn
            // 
            this.erradoDataGridViewCheckBoxColumn.DataPropertyName = "Errado";
            this.erradoDataGridViewCheckBoxColumn.HeaderText = "Errado";
            this.erradoDataGridViewCheckBoxColumn.Name = "erradoDataGridViewCheckBoxColumn";
            this.erradoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // idMotivoCancelacionDataGridViewTextBoxColumn
            // 
            this.idMotivoCancelacionDataGridViewTextBoxColumn.DataPropertyName = "IdMotivoCancelacion";
            this.idMotivoCancelacionDataGridViewTextBoxColumn.HeaderText = "IdMotivoCancelacion";
            this.idMotivoCancelacionDataGridViewTextBoxColumn.Name = "idMotivoCancelacionDataGridViewTextBoxColumn";
            this.idMotivoCancelacionDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDocRepresentanteDataGridViewTextBoxColumn
            // 
            this.idDocRepresentanteDataGridViewTextBoxColumn.DataPropertyName = "IdDocRepresentante";
            this.idDocRepresentanteDataGridViewTextBoxColumn.HeaderText = "IdDocRepresentante";
            this.idDocRepresentanteDataGridViewTextBoxColumn.Name = "idDocRepresentanteDataGridViewTextBoxColumn";
            this.idDocRepresentanteDataGridViewTextBoxColumn.Visible = false;
            // 
            // nroDocRepresentanteDataGridViewTextBoxColumn
            // 
            this.nroDocRepresentanteDataGridViewTextBoxColumn.DataPropertyName = "NroDocRepresentante";
            this.nroDocRepresentanteDataGridViewTextBoxColumn.HeaderText = "NroDocRepresentante";
            this.nroDocRepresentanteDataGridViewTextBoxColumn.Name = "nroDocRepresentanteDataGridViewTextBoxColumn";
            this.nroDocRepresentanteDataGridViewTextBoxColumn.Visible = false;
            // 
            // descTipoTramiteDataGridViewTextBoxColumn
            // 
            this.descTipoTramiteDataGridViewTextBoxColumn.DataPropertyName = "DescTipoTramite";
            this.descTipoTramiteDataGridViewTextBoxColumn.HeaderText = "DescTipoTramite";
            this.descTipoTramiteDataGridViewTextBoxColumn.Name = "descTipoTramiteDataGridViewTextBoxColumn";
            this.descTipoTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDepOrigenDataGridViewTextBoxColumn
            // 
            this.idDepOrigenDataGridViewTextBoxColumn.DataPropertyName = "IdDepOrigen";
            this.idDepOrigenDataGridViewTextBoxColumn.HeaderText = "IdDepOrigen";
            this.idDepOrigenDataGridViewTextBoxColumn.Name = "idDepOrigenDataGridViewTextBoxColumn";
            this.idDepOrigenDataGridViewTextBoxColumn.Visible = false;
            // 
            // idTipoTramiteDataGridViewTextBoxColumn
            // 
            this.idTipoTramiteDataGridViewTextBoxColumn.DataPropertyName = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn.HeaderText = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn.Name = "idTipoTramiteDataGridViewTextBoxColumn";
            this.idTipoTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // importadoProvDataGridViewCheckBoxColumn
            // 
            this.importadoProvDataGridViewCheckBoxColumn.DataPropertyName = "ImportadoProv";
            this.importadoProvDataGridViewCheckBoxColumn.HeaderText = "ImportadoProv";
            this.importadoProvDataGridViewCheckBoxColumn.Name = "importadoProvDataGridViewCheckBoxColumn";
            this.importadoProvDataGridViewCheckBoxColumn.Visible = false;
            // 
            // idUsrActualDataGridViewTextBoxColumn
            // 
            this.idUsrActualDataGridViewTextBoxColumn.DataPropertyName = "IdUsrActual";
            this.idUsrActualDataGridViewTextBoxColumn.HeaderText = "IdUsrActual";
            this.idUsrActualDataGridViewTextBoxColumn.Name = "idUsrActualDataGridViewTextBoxColumn";
            this.idUsrActualDataGridViewTextBoxColumn.Visible = false;
            // 
            // tramiteInmBindingSource
            // 
            this.tramiteInmBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.TramiteInm);
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCerrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCerrar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCerrar.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.salir;
            this.cmdCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCerrar.Location = new System.Drawing.Point(523, 364);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(75, 33);
            this.cmdCerrar.TabIndex = 53;
            this.cmdCerrar.Text = "Cerrar";
            this.cmdCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdCerrar.UseVisualStyleBackColor = false;
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            // 
            // cmdRecibir
            // 
            this.cmdRecibir.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRecibir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRecibir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdRecibir.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.EditInformationHS;
            this.cmdRecibir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdRecibir.Location = new System.Drawing.Point(441, 364);
            this.cmdRecibir.Name = "cmdRecibir";
            this.cmdRecibir.Size = new System.Drawing.Size(76, 33);
            this.cmdRecibir.TabIndex = 52;
            this.cmdRecibir.Text = "Recibir";
            this.cmdRecibir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdRecibir.UseVisualStyleBackColor = false;
            this.cmdRecibir.Click += new System.EventHandler(this.cmdRecibir_Click);
            // 
            // chkOpcion
            // 
            this.chkOpcion.AutoSize = true;
            this.chkOpcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOpcion.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.chkOpcion.Location = new System.Drawing.Point(3, 48);
            this.chkOpcion.Name = "chkOpcion";
            this.chkOpcion.Size = new System.Drawing.Size(174, 17);
            this.chkOpcion.TabIndex = 74;
            this.chkOpcion.Text = "Marcar / Desmarcar todos";
            this.chkOpcion.UseVisualStyleBackColor = true;
            this.chkOpcion.CheckedChanged += new System.EventHandler(this.chkOpcion_CheckedChanged);
            // 
            // lblCant
            // 
            this.lblCant.AutoSize = true;
            this.lblCant.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCant.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCant.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCant.Location = new System.Drawing.Point(96, 361);
            this.lblCant.Name = "lblCant";
            this.lblCant.Size = new System.Drawing.Size(23, 15);
            this.lblCant.TabIndex = 76;
            this.lblCant.Text = "##";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotal.Location = new System.Drawing.Point(0, 364);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(90, 13);
            this.lblTotal.TabIndex = 75;
            this.lblTotal.Text = "&Total Notificación";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.search;
            this.pictureBox2.Location = new System.Drawing.Point(238, 49);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 79;
            this.pictureBox2.TabStop = false;
            // 
            // grdAceptarExpNac
            // 
            this.grdAceptarExpNac.AllowUserToAddRows = false;
            this.grdAceptarExpNac.AllowUserToDeleteRows = false;
            this.grdAceptarExpNac.AutoGenerateColumns = false;
            this.grdAceptarExpNac.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.grdAceptarExpNac.ColumnHeadersHeight = 34;
            this.grdAceptarExpNac.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdAceptarExpNac.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numeroTramiteDataGridViewTextBoxColumn1,
            this.descTipoTramiteDataGridViewTextBoxColumn1,
            this.idDepOrigenDataGridViewTextBoxColumn1,
            this.idDepActualDataGridViewTextBoxColumn1,
            this.idAreaActualDataGridViewTextBoxColumn1,
            this.idUsrActualDataGridViewTextBoxColumn1,
            this.estadoActualDataGridViewTextBoxColumn1,
            this.idDocSalidaDataGridViewTextBoxColumn1,
            this.nroDocSalidaDataGridViewTextBoxColumn1,
            this.fechaDocSalidaDataGridViewTextBoxColumn1,
            this.fechaFinDataGridViewTextBoxColumn1,
            this.completoDataGridViewCheckBoxColumn1,
            this.idEtapaActualDataGridViewTextBoxColumn1,
            this.idUltimaEtapaDataGridViewTextBoxColumn1,
            this.idUltimoEventoDataGridViewTextBoxColumn1,
            this.idUltTipoEventoDataGridViewTextBoxColumn1,
            this.idDependenciaDataGridViewTextBoxColumn1,
            this.idPersonaDataGridViewTextBoxColumn1,
            this.idTipoTramiteDataGridViewTextBoxColumn1,
            this.idMotivoTramiteDataGridViewTextBoxColumn1,
            this.idMotivoCancelacionDataGridViewTextBoxColumn1,
            this.fechaHoraDataGridViewTextBoxColumn1,
            this.fechaHoraRegDataGridViewTextBoxColumn1,
            this.culminadoDataGridViewCheckBoxColumn1,
            this.canceladoDataGridViewCheckBoxColumn1,
            this.gratuitoDataGridViewCheckBoxColumn1,
            this.automaticoDataGridViewCheckBoxColumn1,
            this.numeroTramiteOrigenDataGridViewTextBoxColumn1,
            this.erradoDataGridViewCheckBoxColumn1,
            this.torbetoDataGridViewCheckBoxColumn1,
            this.codAnteriorDataGridViewTextBoxColumn1,
            this.importadoProvDataGridViewCheckBoxColumn1,
            this.retenidoDataGridViewCheckBoxColumn1,
            this.desconectadoDataGridViewCheckBoxColumn1,
            this.observacionesDataGridViewTextBoxColumn1,
            this.descPersonaDataGridViewTextBoxColumn1,
            this.descDependenciaDataGridViewTextBoxColumn1,
            this.idTramiteActualDataGridViewTextBoxColumn1,
            this.MarcarRec,
            this.Estado_Desc,
            this.Evento_Desc,
            this.Usr_Origen,
            this.Area_Origen,
            this.Mot_Evento,
            this.Obs_Evento});
            this.grdAceptarExpNac.DataSource = this.tramiteNacBindingSource;
            this.grdAceptarExpNac.Location = new System.Drawing.Point(2, 69);
            this.grdAceptarExpNac.Name = "grdAceptarExpNac";
            this.grdAceptarExpNac.RowHeadersVisible = false;
            this.grdAceptarExpNac.RowHeadersWidth = 30;
            this.grdAceptarExpNac.Size = new System.Drawing.Size(599, 289);
            this.grdAceptarExpNac.TabIndex = 80;
            this.grdAceptarExpNac.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdAceptarExpNac_RowsAdded);
            // 
            // MarcarRec
            // 
            this.MarcarRec.HeaderText = "Marcar recibido";
            this.MarcarRec.Name = "MarcarRec";
            this.MarcarRec.Width = 50;
            // 
            // numeroTramiteDataGridViewTextBoxColumn1
            // 
            this.numeroTramiteDataGridViewTextBoxColumn1.DataPropertyName = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn1.HeaderText = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn1.Name = "numeroTramiteDataGridViewTextBoxColumn1";
            // 
            // descTipoTramiteDataGridViewTextBoxColumn1
            // 
            this.descTipoTramiteDataGridViewTextBoxColumn1.DataPropertyName = "DescTipoTramite";
            this.descTipoTramiteDataGridViewTextBoxColumn1.HeaderText = "DescTipoTramite";
            this.descTipoTramiteDataGridViewTextBoxColumn1.Name = "descTipoTramiteDataGridViewTextBoxColumn1";
            this.descTipoTramiteDataGridViewTextBoxColumn1.Width = 150;
            // 
            // Estado_Desc
            // 
            this.Estado_Desc.HeaderText = "Desc. Estado";
            this.Estado_Desc.Name = "Estado_Desc";
            // 
            // Evento_Desc
            // 
            this.Evento_Desc.HeaderText = "Desc. Evento";
            this.Evento_Desc.Name = "Evento_Desc";
            // 
            // Usr_Origen
            // 
            this.Usr_Origen.HeaderText = "Usuario Origen";
            this.Usr_Origen.Name = "Usr_Origen";
            // 
            // Area_Origen
            // 
            this.Area_Origen.HeaderText = "Area Origen";
            this.Area_Origen.Name = "Area_Origen";
            // 
            // Mot_Evento
            // 
            this.Mot_Evento.HeaderText = "Motivo";
            this.Mot_Evento.Name = "Mot_Evento";
            // 
            // Obs_Evento
            // 
            this.Obs_Evento.HeaderText = "Observación";
            this.Obs_Evento.Name = "Obs_Evento";
            // 
            // idDepOrigenDataGridViewTextBoxColumn1
            // 
            this.idDepOrigenDataGridViewTextBoxColumn1.DataPropertyName = "IdDepOrigen";
            this.idDepOrigenDataGridViewTextBoxColumn1.HeaderText = "IdDepOrigen";
            this.idDepOrigenDataGridViewTextBoxColumn1.Name = "idDepOrigenDataGridViewTextBoxColumn1";
            this.idDepOrigenDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idDepActualDataGridViewTextBoxColumn1
            // 
            this.idDepActualDataGridViewTextBoxColumn1.DataPropertyName = "IdDepActual";
            this.idDepActualDataGridViewTextBoxColumn1.HeaderText = "IdDepActual";
            this.idDepActualDataGridViewTextBoxColumn1.Name = "idDepActualDataGridViewTextBoxColumn1";
            this.idDepActualDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idAreaActualDataGridViewTextBoxColumn1
            // 
            this.idAreaActualDataGridViewTextBoxColumn1.DataPropertyName = "IdAreaActual";
            this.idAreaActualDataGridViewTextBoxColumn1.HeaderText = "IdAreaActual";
            this.idAreaActualDataGridViewTextBoxColumn1.Name = "idAreaActualDataGridViewTextBoxColumn1";
            this.idAreaActualDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idUsrActualDataGridViewTextBoxColumn1
            // 
            this.idUsrActualDataGridViewTextBoxColumn1.DataPropertyName = "IdUsrActual";
            this.idUsrActualDataGridViewTextBoxColumn1.HeaderText = "IdUsrActual";
            this.idUsrActualDataGridViewTextBoxColumn1.Name = "idUsrActualDataGridViewTextBoxColumn1";
            this.idUsrActualDataGridViewTextBoxColumn1.Visible = false;
            // 
            // estadoActualDataGridViewTextBoxColumn1
            // 
            this.estadoActualDataGridViewTextBoxColumn1.DataPropertyName = "EstadoActual";
            this.estadoActualDataGridViewTextBoxColumn1.HeaderText = "EstadoActual";
            this.estadoActualDataGridViewTextBoxColumn1.Name = "estadoActualDataGridViewTextBoxColumn1";
            this.estadoActualDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idDocSalidaDataGridViewTextBoxColumn1
            // 
            this.idDocSalidaDataGridViewTextBoxColumn1.DataPropertyName = "IdDocSalida";
            this.idDocSalidaDataGridViewTextBoxColumn1.HeaderText = "IdDocSalida";
            this.idDocSalidaDataGridViewTextBoxColumn1.Name = "idDocSalidaDataGridViewTextBoxColumn1";
            this.idDocSalidaDataGridViewTextBoxColumn1.Visible = false;
            // 
            // nroDocSalidaDataGridViewTextBoxColumn1
            // 
            this.nroDocSalidaDataGridViewTextBoxColumn1.DataPropertyName = "NroDocSalida";
            this.nroDocSalidaDataGridViewTextBoxColumn1.HeaderText = "NroDocSalida";
            this.nroDocSalidaDataGridViewTextBoxColumn1.Name = "nroDocSalidaDataGridViewTextBoxColumn1";
            this.nroDocSalidaDataGridViewTextBoxColumn1.Visible = false;
            // 
            // fechaDocSalidaDataGridViewTextBoxColumn1
            // 
            this.fechaDocSalidaDataGridViewTextBoxColumn1.DataPropertyName = "FechaDocSalida";
            this.fechaDocSalidaDataGridViewTextBoxColumn1.HeaderText = "FechaDocSalida";
            this.fechaDocSalidaDataGridViewTextBoxColumn1.Name = "fechaDocSalidaDataGridViewTextBoxColumn1";
            this.fechaDocSalidaDataGridViewTextBoxColumn1.Visible = false;
            // 
            // fechaFinDataGridViewTextBoxColumn1
            // 
            this.fechaFinDataGridViewTextBoxColumn1.DataPropertyName = "FechaFin";
            this.fechaFinDataGridViewTextBoxColumn1.HeaderText = "FechaFin";
            this.fechaFinDataGridViewTextBoxColumn1.Name = "fechaFinDataGridViewTextBoxColumn1";
            this.fechaFinDataGridViewTextBoxColumn1.Visible = false;
            // 
            // completoDataGridViewCheckBoxColumn1
            // 
            this.completoDataGridViewCheckBoxColumn1.DataPropertyName = "Completo";
            this.completoDataGridViewCheckBoxColumn1.HeaderText = "Completo";
            this.completoDataGridViewCheckBoxColumn1.Name = "completoDataGridViewCheckBoxColumn1";
            // 
            // idEtapaActualDataGridViewTextBoxColumn1
            // 
            this.idEtapaActualDataGridViewTextBoxColumn1.DataPropertyName = "IdEtapaActual";
            this.idEtapaActualDataGridViewTextBoxColumn1.HeaderText = "IdEtapaActual";
            this.idEtapaActualDataGridViewTextBoxColumn1.Name = "idEtapaActualDataGridViewTextBoxColumn1";
            this.idEtapaActualDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idUltimaEtapaDataGridViewTextBoxColumn1
            // 
            this.idUltimaEtapaDataGridViewTextBoxColumn1.DataPropertyName = "IdUltimaEtapa";
            this.idUltimaEtapaDataGridViewTextBoxColumn1.HeaderText = "IdUltimaEtapa";
            this.idUltimaEtapaDataGridViewTextBoxColumn1.Name = "idUltimaEtapaDataGridViewTextBoxColumn1";
            this.idUltimaEtapaDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idUltimoEventoDataGridViewTextBoxColumn1
            // 
            this.idUltimoEventoDataGridViewTextBoxColumn1.DataPropertyName = "IdUltimoEvento";
            this.idUltimoEventoDataGridViewTextBoxColumn1.HeaderText = "IdUltimoEvento";
            this.idUltimoEventoDataGridViewTextBoxColumn1.Name = "idUltimoEventoDataGridViewTextBoxColumn1";
            this.idUltimoEventoDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idUltTipoEventoDataGridViewTextBoxColumn1
            // 
            this.idUltTipoEventoDataGridViewTextBoxColumn1.DataPropertyName = "IdUltTipoEvento";
            this.idUltTipoEventoDataGridViewTextBoxColumn1.HeaderText = "IdUltTipoEvento";
            this.idUltTipoEventoDataGridViewTextBoxColumn1.Name = "idUltTipoEventoDataGridViewTextBoxColumn1";
            this.idUltTipoEventoDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idDependenciaDataGridViewTextBoxColumn1
            // 
            this.idDependenciaDataGridViewTextBoxColumn1.DataPropertyName = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn1.HeaderText = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn1.Name = "idDependenciaDataGridViewTextBoxColumn1";
            this.idDependenciaDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idPersonaDataGridViewTextBoxColumn1
            // 
            this.idPersonaDataGridViewTextBoxColumn1.DataPropertyName = "IdPersona";
            this.idPersonaDataGridViewTextBoxColumn1.HeaderText = "IdPersona";
            this.idPersonaDataGridViewTextBoxColumn1.Name = "idPersonaDataGridViewTextBoxColumn1";
            this.idPersonaDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idTipoTramiteDataGridViewTextBoxColumn1
            // 
            this.idTipoTramiteDataGridViewTextBoxColumn1.DataPropertyName = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn1.HeaderText = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn1.Name = "idTipoTramiteDataGridViewTextBoxColumn1";
            this.idTipoTramiteDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idMotivoTramiteDataGridViewTextBoxColumn1
            // 
            this.idMotivoTramiteDataGridViewTextBoxColumn1.DataPropertyName = "IdMotivoTramite";
            this.idMotivoTramiteDataGridViewTextBoxColumn1.HeaderText = "IdMotivoTramite";
            this.idMotivoTramiteDataGridViewTextBoxColumn1.Name = "idMotivoTramiteDataGridViewTextBoxColumn1";
            this.idMotivoTramiteDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idMotivoCancelacionDataGridViewTextBoxColumn1
            // 
            this.idMotivoCancelacionDataGridViewTextBoxColumn1.DataPropertyName = "IdMotivoCancelacion";
            this.idMotivoCancelacionDataGridViewTextBoxColumn1.HeaderText = "IdMotivoCancelacion";
            this.idMotivoCancelacionDataGridViewTextBoxColumn1.Name = "idMotivoCancelacionDataGridViewTextBoxColumn1";
            this.idMotivoCancelacionDataGridViewTextBoxColumn1.Visible = false;
            // 
            // fechaHoraDataGridViewTextBoxColumn1
            // 
            this.fechaHoraDataGridViewTextBoxColumn1.DataPropertyName = "FechaHora";
            this.fechaHoraDataGridViewTextBoxColumn1.HeaderText = "FechaHora";
            this.fechaHoraDataGridViewTextBoxColumn1.Name = "fechaHoraDataGridViewTextBoxColumn1";
            this.fechaHoraDataGridViewTextBoxColumn1.Visible = false;
            // 
            // fechaHoraRegDataGridViewTextBoxColumn1
            // 
            this.fechaHoraRegDataGridViewTextBoxColumn1.DataPropertyName = "FechaHoraReg";
            this.fechaHoraRegDataGridViewTextBoxColumn1.HeaderText = "FechaHoraReg";
            this.fechaHoraRegDataGridViewTextBoxColumn1.Name = "fechaHoraRegDataGridViewTextBoxColumn1";
            this.fechaHoraRegDataGridViewTextBoxColumn1.Visible = false;
            // 
            // culminadoDataGridViewCheckBoxColumn1
            // 
            this.culminadoDataGridViewCheckBoxColumn1.DataPropertyName = "Culminado";
            this.culminadoDataGridViewCheckBoxColumn1.HeaderText = "Culminado";
            this.culminadoDataGridViewCheckBoxColumn1.Name = "culminadoDataGridViewCheckBoxColumn1";
            this.culminadoDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // canceladoDataGridViewCheckBoxColumn1
            // 
            this.canceladoDataGridViewCheckBoxColumn1.DataPropertyName = "Cancelado";
            this.canceladoDataGridViewCheckBoxColumn1.HeaderText = "Cancelado";
            this.canceladoDataGridViewCheckBoxColumn1.Name = "canceladoDataGridViewCheckBoxColumn1";
            this.canceladoDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // gratuitoDataGridViewCheckBoxColumn1
            // 
            this.gratuitoDataGridViewCheckBoxColumn1.DataPropertyName = "Gratuito";
            this.gratuitoDataGridViewCheckBoxColumn1.HeaderText = "Gratuito";
            this.gratuitoDataGridViewCheckBoxColumn1.Name = "gratuitoDataGridViewCheckBoxColumn1";
            this.gratuitoDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // automaticoDataGridViewCheckBoxColumn1
            // 
            this.automaticoDataGridViewCheckBoxColumn1.DataPropertyName = "Automatico";
            this.automaticoDataGridViewCheckBoxColumn1.HeaderText = "Automatico";
            this.automaticoDataGridViewCheckBoxColumn1.Name = "automaticoDataGridViewCheckBoxColumn1";
            this.automaticoDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // numeroTramiteOrigenDataGridViewTextBoxColumn1
            // 
            this.numeroTramiteOrigenDataGridViewTextBoxColumn1.DataPropertyName = "NumeroTramiteOrigen";
            this.numeroTramiteOrigenDataGridViewTextBoxColumn1.HeaderText = "NumeroTramiteOrigen";
            this.numeroTramiteOrigenDataGridViewTextBoxColumn1.Name = "numeroTramiteOrigenDataGridViewTextBoxColumn1";
            this.numeroTramiteOrigenDataGridViewTextBoxColumn1.Visible = false;
            // 
            // erradoDataGridViewCheckBoxColumn1
            // 
            this.erradoDataGridViewCheckBoxColumn1.DataPropertyName = "Errado";
            this.erradoDataGridViewCheckBoxColumn1.HeaderText = "Errado";
            this.erradoDataGridViewCheckBoxColumn1.Name = "erradoDataGridViewCheckBoxColumn1";
            this.erradoDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // torbetoDataGridViewCheckBoxColumn1
            // 
            this.torbetoDataGridViewCheckBoxColumn1.DataPropertyName = "Torbeto";
            this.torbetoDataGridViewCheckBoxColumn1.HeaderText = "Torbeto";
            this.torbetoDataGridViewCheckBoxColumn1.Name = "torbetoDataGridViewCheckBoxColumn1";
            this.torbetoDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // codAnteriorDataGridViewTextBoxColumn1
            // 
            this.codAnteriorDataGridViewTextBoxColumn1.DataPropertyName = "CodAnterior";
            this.codAnteriorDataGridViewTextBoxColumn1.HeaderText = "CodAnterior";
            this.codAnteriorDataGridViewTextBoxColumn1.Name = "codAnteriorDataGridViewTextBoxColumn1";
            this.codAnteriorDataGridViewTextBoxColumn1.Visible = false;
            // 
            // importadoProvDataGridViewCheckBoxColumn1
            // 
            this.importadoProvDataGridViewCheckBoxColumn1.DataPropertyName = "ImportadoProv";
            this.importadoProvDataGridViewCheckBoxColumn1.HeaderText = "ImportadoProv";
            this.importadoProvDataGridViewCheckBoxColumn1.Name = "importadoProvDataGridViewCheckBoxColumn1";
            this.importadoProvDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // retenidoDataGridViewCheckBoxColumn1
            // 
            this.retenidoDataGridViewCheckBoxColumn1.DataPropertyName = "Retenido";
            this.retenidoDataGridViewCheckBoxColumn1.HeaderText = "Retenido";
            this.retenidoDataGridViewCheckBoxColumn1.Name = "retenidoDataGridViewCheckBoxColumn1";
            this.retenidoDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // desconectadoDataGridViewCheckBoxColumn1
            // 
            this.desconectadoDataGridViewCheckBoxColumn1.DataPropertyName = "Desconectado";
            this.desconectadoDataGridViewCheckBoxColumn1.HeaderText = "Desconectado";
            this.desconectadoDataGridViewCheckBoxColumn1.Name = "desconectadoDataGridViewCheckBoxColumn1";
            this.desconectadoDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // observacionesDataGridViewTextBoxColumn1
            // 
            this.observacionesDataGridViewTextBoxColumn1.DataPropertyName = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn1.HeaderText = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn1.Name = "observacionesDataGridViewTextBoxColumn1";
            this.observacionesDataGridViewTextBoxColumn1.Visible = false;
            // 
            // descPersonaDataGridViewTextBoxColumn1
            // 
            this.descPersonaDataGridViewTextBoxColumn1.DataPropertyName = "DescPersona";
            this.descPersonaDataGridViewTextBoxColumn1.HeaderText = "DescPersona";
            this.descPersonaDataGridViewTextBoxColumn1.Name = "descPersonaDataGridViewTextBoxColumn1";
            this.descPersonaDataGridViewTextBoxColumn1.Visible = false;
            // 
            // descDependenciaDataGridViewTextBoxColumn1
            // 
            this.descDependenciaDataGridViewTextBoxColumn1.DataPropertyName = "DescDependencia";
            this.descDependenciaDataGridViewTextBoxColumn1.HeaderText = "DescDependencia";
            this.descDependenciaDataGridViewTextBoxColumn1.Name = "descDependenciaDataGridViewTextBoxColumn1";
            this.descDependenciaDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idTramiteActualDataGridViewTextBoxColumn1
            // 
            this.idTramiteActualDataGridViewTextBoxColumn1.DataPropertyName = "IdTramiteActual";
            this.idTramiteActualDataGridViewTextBoxColumn1.HeaderText = "IdTramiteActual";
            this.idTramiteActualDataGridViewTextBoxColumn1.Name = "idTramiteActualDataGridViewTextBoxColumn1";
            this.idTramiteActualDataGridViewTextBoxColumn1.Visible = false;
            // 
            // tramiteNacBindingSource
            // 
            this.tramiteNacBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.TramiteNac);
            // 
            // lblDel
            // 
            this.lblDel.Location = new System.Drawing.Point(176, 18);
            this.lblDel.Name = "lblDel";
            this.lblDel.Size = new System.Drawing.Size(26, 13);
            this.lblDel.TabIndex = 95;
            this.lblDel.Text = "Del";
            // 
            // ctlFiltrar
            // 
            this.ctlFiltrar.AutoSize = true;
            this.ctlFiltrar.Checked = true;
            this.ctlFiltrar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ctlFiltrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFiltrar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlFiltrar.Location = new System.Drawing.Point(432, 18);
            this.ctlFiltrar.Name = "ctlFiltrar";
            this.ctlFiltrar.Size = new System.Drawing.Size(92, 17);
            this.ctlFiltrar.TabIndex = 98;
            this.ctlFiltrar.Text = "Todos / Filtrar";
            this.ctlFiltrar.UseVisualStyleBackColor = true;
            this.ctlFiltrar.CheckedChanged += new System.EventHandler(this.ctlFiltrar_CheckedChanged);
            // 
            // ctlFecFin
            // 
            this.ctlFecFin.CustomFormat = "dd/mm/yyyy";
            this.ctlFecFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlFecFin.Location = new System.Drawing.Point(330, 17);
            this.ctlFecFin.Name = "ctlFecFin";
            this.ctlFecFin.Size = new System.Drawing.Size(89, 20);
            this.ctlFecFin.TabIndex = 94;
            this.ctlFecFin.TabStop = false;
            this.ctlFecFin.ValueChanged += new System.EventHandler(this.ctlFecFin_ValueChanged);
            // 
            // lblAl
            // 
            this.lblAl.Location = new System.Drawing.Point(305, 21);
            this.lblAl.Name = "lblAl";
            this.lblAl.Size = new System.Drawing.Size(22, 13);
            this.lblAl.TabIndex = 96;
            this.lblAl.Text = "al";
            // 
            // grpFilFec
            // 
            this.grpFilFec.Location = new System.Drawing.Point(169, -2);
            this.grpFilFec.Name = "grpFilFec";
            this.grpFilFec.Size = new System.Drawing.Size(432, 44);
            this.grpFilFec.TabIndex = 100;
            this.grpFilFec.TabStop = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(176, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 19);
            this.label3.TabIndex = 101;
            this.label3.Text = "Busqueda";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(8, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(155, 33);
            this.label4.TabIndex = 102;
            this.label4.Text = "Recepción de expedientes enviados.";
            // 
            // ctlDesTipo
            // 
            this.ctlDesTipo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlDesTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDesTipo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlDesTipo.Location = new System.Drawing.Point(359, 45);
            this.ctlDesTipo.Name = "ctlDesTipo";
            this.ctlDesTipo.Size = new System.Drawing.Size(239, 20);
            this.ctlDesTipo.TabIndex = 103;
            this.ctlDesTipo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlTipoTramite
            // 
            this.ctlTipoTramite.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlTipoTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlTipoTramite.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlTipoTramite.Comment = "";
            this.ctlTipoTramite.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlTipoTramite.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlTipoTramite.EsRequerido = true;
            this.ctlTipoTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlTipoTramite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlTipoTramite.Location = new System.Drawing.Point(530, 16);
            this.ctlTipoTramite.MaxLength = 3;
            this.ctlTipoTramite.MensajeValidacion = "Ingrese los Nombres";
            this.ctlTipoTramite.Name = "ctlTipoTramite";
            this.ctlTipoTramite.ProcesarTeclaEnter = true;
            this.ctlTipoTramite.Size = new System.Drawing.Size(63, 20);
            this.ctlTipoTramite.TabIndex = 99;
            this.ctlTipoTramite.TipoContenido = TipoContenidoEmum.Letras;
            this.ctlTipoTramite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlTipoTramite_KeyDown);
            // 
            // ctlFecIni
            // 
            this.ctlFecIni.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecIni.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlFecIni.Location = new System.Drawing.Point(205, 16);
            this.ctlFecIni.Name = "ctlFecIni";
            this.ctlFecIni.Size = new System.Drawing.Size(98, 20);
            this.ctlFecIni.TabIndex = 97;
            this.ctlFecIni.Valor = new System.DateTime(2009, 1, 30, 0, 0, 0, 0);
            this.ctlFecIni.Value = new System.DateTime(2009, 1, 30, 0, 0, 0, 0);
            this.ctlFecIni.ValueChanged += new System.EventHandler(this.ctlFecIni_ValueChanged);
            // 
            // ctlBuscar
            // 
            this.ctlBuscar.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlBuscar.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlBuscar.Comment = "";
            this.ctlBuscar.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlBuscar.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlBuscar.Location = new System.Drawing.Point(257, 46);
            this.ctlBuscar.MaxLength = 50;
            this.ctlBuscar.Name = "ctlBuscar";
            this.ctlBuscar.Size = new System.Drawing.Size(90, 20);
            this.ctlBuscar.TabIndex = 78;
            this.ctlBuscar.TextChanged += new System.EventHandler(this.ctlBuscar_TextChanged);
            // 
            // FrmTramiteRecibir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(603, 404);
            this.Controls.Add(this.ctlDesTipo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ctlTipoTramite);
            this.Controls.Add(this.ctlFecIni);
            this.Controls.Add(this.lblDel);
            this.Controls.Add(this.ctlFiltrar);
            this.Controls.Add(this.ctlFecFin);
            this.Controls.Add(this.lblAl);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.ctlBuscar);
            this.Controls.Add(this.lblCant);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.chkOpcion);
            this.Controls.Add(this.cmdCerrar);
            this.Controls.Add(this.cmdRecibir);
            this.Controls.Add(this.grdAceptarExpNac);
            this.Controls.Add(this.grdAceptarExp);
            this.Controls.Add(this.grpFilFec);
            this.Name = "FrmTramiteRecibir";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aceptar Expedientes";
            this.Load += new System.EventHandler(this.FrmExpedienteAceptarPase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdAceptarExp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tramiteInmBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAceptarExpNac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tramiteNacBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView grdAceptarExp;
        private System.Windows.Forms.Button cmdCerrar;
        private System.Windows.Forms.Button cmdRecibir;
        private System.Windows.Forms.CheckBox chkOpcion;
        private System.Windows.Forms.Label lblCant;
        private System.Windows.Forms.Label lblTotal;
        private Texto ctlBuscar;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.BindingSource tramiteInmBindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn recibido;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescTipoTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstadoDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn EventoDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn UsrOrigen;
        private System.Windows.Forms.DataGridViewTextBoxColumn AreaOrigen;
        private System.Windows.Forms.DataGridViewTextBoxColumn MotEvento;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObsEvento;
        private System.Windows.Forms.DataGridViewCheckBoxColumn completoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idAreaActualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idGaranteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroTramiteOrigenDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaFinDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDepActualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaHoraRegDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idTramiteActualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn desconectadoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn gratuitoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nroDocSalidaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descPersonaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUltTipoEventoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idPersonaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn estadoActualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDocSalidaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaHoraDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaDocSalidaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn observacionesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn retenidoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUsrDigitaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idMotivoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idOrganizacionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idRepresentanteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn torbetoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idMovMigratorioDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUltimaEtapaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idEtapaActualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDocGaranteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUltimoEventoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn automaticoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn culminadoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nroDocGaranteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn canceladoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codAnteriorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn erradoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idMotivoCancelacionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDocRepresentanteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nroDocRepresentanteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descTipoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDepOrigenDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idTipoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn importadoProvDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUsrActualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridView grdAceptarExpNac;
        private System.Windows.Forms.BindingSource tramiteNacBindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn MarcarRec;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn descTipoTramiteDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Estado_Desc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Evento_Desc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Usr_Origen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Area_Origen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mot_Evento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Obs_Evento;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDepOrigenDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDepActualDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idAreaActualDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUsrActualDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn estadoActualDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDocSalidaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nroDocSalidaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaDocSalidaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaFinDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn completoDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idEtapaActualDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUltimaEtapaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUltimoEventoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUltTipoEventoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDependenciaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idPersonaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idTipoTramiteDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idMotivoTramiteDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idMotivoCancelacionDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaHoraDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaHoraRegDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn culminadoDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn canceladoDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn gratuitoDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn automaticoDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroTramiteOrigenDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn erradoDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn torbetoDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn codAnteriorDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn importadoProvDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn retenidoDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn desconectadoDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn observacionesDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn descPersonaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn descDependenciaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idTramiteActualDataGridViewTextBoxColumn1;
        public Texto ctlTipoTramite;
        private DateTimex ctlFecIni;
        private System.Windows.Forms.Label lblDel;
        private System.Windows.Forms.CheckBox ctlFiltrar;
        private System.Windows.Forms.DateTimePicker ctlFecFin;
        private System.Windows.Forms.Label lblAl;
        private System.Windows.Forms.GroupBox grpFilFec;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label ctlDesTipo;
    }
}
