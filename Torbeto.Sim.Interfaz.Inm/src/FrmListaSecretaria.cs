#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection.Emit;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmListaSecretaria : Form
    {
        #region MANEJO DE LOS CONTROLES DEL FORMULARIO

        /// <summary>
        /// Metodo para inicializar los controles en pantalla.
        /// </summary>
        private void InitializeComponent()
        {
            components = (new System.ComponentModel.Container());
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = (new System.Windows.Forms.DataGridViewCellStyle());
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = (new System.Windows.Forms.DataGridViewCellStyle());
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = (new System.Windows.Forms.DataGridViewCellStyle());
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = (new System.Windows.Forms.DataGridViewCellStyle());
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = (new System.Windows.Forms.DataGridViewCellStyle());
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = (new System.Windows.Forms.DataGridViewCellStyle());
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = (new System.Windows.Forms.DataGridViewCellStyle());
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = (new System.Windows.Forms.DataGridViewCellStyle());
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = (new System.Windows.Forms.DataGridViewCellStyle());
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = (new System.Windows.Forms.DataGridViewCellStyle());
            System.ComponentModel.ComponentResourceManager resources = (new System.ComponentModel.ComponentResourceManager(typeof(FrmListaSecretaria)));
            this.chkSeleccionar = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ctlTablaExpedientes = new System.Windows.Forms.DataGridView();
            this.colSeleccionado = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nombreDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.areaOrigenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroInternoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTipoTramiteDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroTramiteDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescripcionTipoTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraRegDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descripcionEstadoInmigracionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraEnvDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraEntDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraRecDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraAsgDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraElaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descripcionEstadoUnicaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.estadoUnicaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.completoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.fechaCulminacionOficioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaExpedienteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descripcionAreaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descripcionAreaOrigenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idInstitucionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreInstitucionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocumentoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroDocDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codigoAreaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaDocumentoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.siglaTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDependenciaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUsrRegDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUsrAsgDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUsrElaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUsrEntDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idAgregadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocAgregadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numDocAgregadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.agregadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.usrRegistraDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.usrAsignaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.usrElaboraDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.usrEntregaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detalleExpedienteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.observacionesDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.internoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.numeroExpedienteCompuestoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paternoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maternoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.culminadoOficioDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.numeroExpedienteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.expedienteBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.ctlCantPersonas = new System.Windows.Forms.Label();
            this.ctlTablaPersona = new System.Windows.Forms.DataGridView();
            this.nombreDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.apellidoPaternoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.apellidoMaternoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaNacimientoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPaisNacimientoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPaisNacionalidadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPaisResidenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sexoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idEstadoCivilDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idProfesionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocIdentidadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numDocIdentidadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pasaporteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocViajeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numDocViajeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CalMigColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.permanenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ultimoIngresoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.observacionesDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idCalidadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codAnteriorDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPersonaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descripcionSexoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fotoDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.firmaDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.huellaDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.enElPaisDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ultimoPasaporteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.personaContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.agregarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eliminarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.verLosDatosDeLaPersonaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PersonaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ctlTablaTramites = new System.Windows.Forms.DataGridView();
            this.SeleccionColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OperadorColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.IdOperadorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idAreaActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descTipoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraRegDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.estadoActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idEtapaActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaFinDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idGaranteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gratuitoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.numeroTramiteOrigenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDepActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTramiteActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocSalidaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nroDocSalidaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descPersonaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUltTipoEventoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPersonaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaDocSalidaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.completoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.retenidoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.canceladoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.culminadoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.observacionesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.tableContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.asignarAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historialAsignacionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.asigancionMultipleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TramiteInmBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblCant = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctlDependencia = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.ctlTipoTramite = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlFecIni = new Torbeto.Sim.Interfaz.Comun.DateTimex();
            this.label5 = new System.Windows.Forms.Label();
            this.cmdBusquedaRapida = new System.Windows.Forms.PictureBox();
            this.ctlDesTipo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ctlFiltrar = new System.Windows.Forms.CheckBox();
            this.ctlBusquedaRapida = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlFecFin = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmdImprimir = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ctlDistribuir = new System.Windows.Forms.RadioButton();
            this.ctlAsociar = new System.Windows.Forms.RadioButton();
            this.ctlRecepcionar = new System.Windows.Forms.RadioButton();
            this.ctlTodos = new System.Windows.Forms.RadioButton();
            this.cmdProcesar = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlTablaExpedientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expedienteBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlTablaPersona)).BeginInit();
            this.personaContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PersonaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlTablaTramites)).BeginInit();
            this.tableContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TramiteInmBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBusquedaRapida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkSeleccionar
            // 
            this.chkSeleccionar.AutoSize = true;
            this.chkSeleccionar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSeleccionar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSeleccionar.Location = new System.Drawing.Point(5, 178);
            this.chkSeleccionar.Name = "chkSeleccionar";
            this.chkSeleccionar.Size = new System.Drawing.Size(150, 17);
            this.chkSeleccionar.TabIndex = 62;
            this.chkSeleccionar.Text = "Marcar / Desmarcar todos";
            this.chkSeleccionar.UseVisualStyleBackColor = true;
            this.chkSeleccionar.Click += new System.EventHandler(this.chkSeleccionar_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ctlTablaExpedientes);
            this.panel2.Controls.Add(this.chkSeleccionar);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.ctlCantPersonas);
            this.panel2.Controls.Add(this.ctlTablaPersona);
            this.panel2.Controls.Add(this.ctlTablaTramites);
            this.panel2.Controls.Add(this.lblCant);
            this.panel2.Controls.Add(this.lblTotal);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 74);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(773, 387);
            this.panel2.TabIndex = 45;
            // 
            // ctlTablaExpedientes
            // 
            this.ctlTablaExpedientes.AllowUserToAddRows = false;
            this.ctlTablaExpedientes.AllowUserToDeleteRows = false;
            this.ctlTablaExpedientes.AllowUserToOrderColumns = true;
            this.ctlTablaExpedientes.AutoGenerateColumns = false;
            this.ctlTablaExpedientes.BackgroundColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctlTablaExpedientes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ctlTablaExpedientes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSeleccionado,
            this.nombreDependenciaDataGridViewTextBoxColumn,
            this.areaOrigenDataGridViewTextBoxColumn,
            this.numeroInternoDataGridViewTextBoxColumn,
            this.idTipoTramiteDataGridViewTextBoxColumn1,
            this.numeroTramiteDataGridViewTextBoxColumn1,
            this.DescripcionTipoTramite,
            this.fechaHoraRegDataGridViewTextBoxColumn1,
            this.descripcionEstadoInmigracionDataGridViewTextBoxColumn,
            this.fechaHoraEnvDataGridViewTextBoxColumn,
            this.fechaHoraEntDataGridViewTextBoxColumn,
            this.fechaHoraRecDataGridViewTextBoxColumn,
            this.fechaHoraAsgDataGridViewTextBoxColumn,
            this.fechaHoraElaDataGridViewTextBoxColumn,
            this.descripcionEstadoUnicaDataGridViewTextBoxColumn,
            this.estadoUnicaDataGridViewTextBoxColumn,
            this.completoDataGridViewCheckBoxColumn1,
            this.fechaCulminacionOficioDataGridViewTextBoxColumn,
            this.fechaExpedienteDataGridViewTextBoxColumn,
            this.descripcionAreaDataGridViewTextBoxColumn,
            this.descripcionAreaOrigenDataGridViewTextBoxColumn,
            this.idInstitucionDataGridViewTextBoxColumn,
            this.nombreInstitucionDataGridViewTextBoxColumn,
            this.idDocumentoDataGridViewTextBoxColumn,
            this.numeroDocDataGridViewTextBoxColumn,
            this.codigoAreaDataGridViewTextBoxColumn,
            this.fechaDocumentoDataGridViewTextBoxColumn,
            this.siglaTramiteDataGridViewTextBoxColumn,
            this.idDependenciaDataGridViewTextBoxColumn1,
            this.idUsrRegDataGridViewTextBoxColumn,
            this.idUsrAsgDataGridViewTextBoxColumn,
            this.idUsrElaDataGridViewTextBoxColumn,
            this.idUsrEntDataGridViewTextBoxColumn,
            this.idAgregadoDataGridViewTextBoxColumn,
            this.idDocAgregadoDataGridViewTextBoxColumn,
            this.numDocAgregadoDataGridViewTextBoxColumn,
            this.agregadoDataGridViewTextBoxColumn,
            this.usrRegistraDataGridViewTextBoxColumn,
            this.usrAsignaDataGridViewTextBoxColumn,
            this.usrElaboraDataGridViewTextBoxColumn,
            this.usrEntregaDataGridViewTextBoxColumn,
            this.detalleExpedienteDataGridViewTextBoxColumn,
            this.observacionesDataGridViewTextBoxColumn2,
            this.activoDataGridViewCheckBoxColumn1,
            this.internoDataGridViewCheckBoxColumn,
            this.numeroExpedienteCompuestoDataGridViewTextBoxColumn,
            this.paternoDataGridViewTextBoxColumn,
            this.maternoDataGridViewTextBoxColumn,
            this.nombreDataGridViewTextBoxColumn1,
            this.culminadoOficioDataGridViewCheckBoxColumn,
            this.numeroExpedienteDataGridViewTextBoxColumn});
            this.ctlTablaExpedientes.DataSource = this.expedienteBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ctlTablaExpedientes.DefaultCellStyle = dataGridViewCellStyle2;
            this.ctlTablaExpedientes.Location = new System.Drawing.Point(0, 0);
            this.ctlTablaExpedientes.Name = "ctlTablaExpedientes";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Ivory;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Crimson;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctlTablaExpedientes.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.ctlTablaExpedientes.RowHeadersVisible = false;
            this.ctlTablaExpedientes.RowTemplate.Height = 19;
            this.ctlTablaExpedientes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ctlTablaExpedientes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctlTablaExpedientes.Size = new System.Drawing.Size(773, 175);
            this.ctlTablaExpedientes.TabIndex = 63;
            this.ctlTablaExpedientes.Visible = false;
            this.ctlTablaExpedientes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ctlTablaExpedientes_CellContentClick);
            // 
            // colSeleccionado
            // 
            this.colSeleccionado.FalseValue = "0";
            this.colSeleccionado.FillWeight = 279.1878F;
            this.colSeleccionado.HeaderText = "Selec.";
            this.colSeleccionado.IndeterminateValue = "0";
            this.colSeleccionado.Name = "colSeleccionado";
            this.colSeleccionado.TrueValue = "1";
            this.colSeleccionado.Width = 40;
            // 
            // nombreDependenciaDataGridViewTextBoxColumn
            // 
            this.nombreDependenciaDataGridViewTextBoxColumn.DataPropertyName = "NombreDependencia";
            this.nombreDependenciaDataGridViewTextBoxColumn.FillWeight = 82.08122F;
            this.nombreDependenciaDataGridViewTextBoxColumn.HeaderText = "Dep.";
            this.nombreDependenciaDataGridViewTextBoxColumn.Name = "nombreDependenciaDataGridViewTextBoxColumn";
            this.nombreDependenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreDependenciaDataGridViewTextBoxColumn.Visible = false;
            this.nombreDependenciaDataGridViewTextBoxColumn.Width = 50;
            // 
            // areaOrigenDataGridViewTextBoxColumn
            // 
            this.areaOrigenDataGridViewTextBoxColumn.DataPropertyName = "AreaOrigen";
            this.areaOrigenDataGridViewTextBoxColumn.FillWeight = 82.08122F;
            this.areaOrigenDataGridViewTextBoxColumn.HeaderText = "AreaOrig.";
            this.areaOrigenDataGridViewTextBoxColumn.Name = "areaOrigenDataGridViewTextBoxColumn";
            this.areaOrigenDataGridViewTextBoxColumn.ReadOnly = true;
            this.areaOrigenDataGridViewTextBoxColumn.Width = 60;
            // 
            // numeroInternoDataGridViewTextBoxColumn
            // 
            this.numeroInternoDataGridViewTextBoxColumn.DataPropertyName = "NumeroInterno";
            this.numeroInternoDataGridViewTextBoxColumn.HeaderText = "NumeroInterno";
            this.numeroInternoDataGridViewTextBoxColumn.Name = "numeroInternoDataGridViewTextBoxColumn";
            this.numeroInternoDataGridViewTextBoxColumn.ReadOnly = true;
            this.numeroInternoDataGridViewTextBoxColumn.Visible = false;
            // 
            // idTipoTramiteDataGridViewTextBoxColumn1
            // 
            this.idTipoTramiteDataGridViewTextBoxColumn1.DataPropertyName = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn1.HeaderText = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn1.Name = "idTipoTramiteDataGridViewTextBoxColumn1";
            this.idTipoTramiteDataGridViewTextBoxColumn1.Visible = false;
            this.idTipoTramiteDataGridViewTextBoxColumn1.Width = 50;
            // 
            // numeroTramiteDataGridViewTextBoxColumn1
            // 
            this.numeroTramiteDataGridViewTextBoxColumn1.DataPropertyName = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn1.FillWeight = 82.08122F;
            this.numeroTramiteDataGridViewTextBoxColumn1.HeaderText = "NºTramite";
            this.numeroTramiteDataGridViewTextBoxColumn1.Name = "numeroTramiteDataGridViewTextBoxColumn1";
            this.numeroTramiteDataGridViewTextBoxColumn1.ReadOnly = true;
            this.numeroTramiteDataGridViewTextBoxColumn1.Width = 120;
            // 
            // DescripcionTipoTramite
            // 
            this.DescripcionTipoTramite.DataPropertyName = "DescripcionTipoTramite";
            this.DescripcionTipoTramite.FillWeight = 82.08122F;
            this.DescripcionTipoTramite.HeaderText = "TipoTramite";
            this.DescripcionTipoTramite.Name = "DescripcionTipoTramite";
            this.DescripcionTipoTramite.Width = 270;
            // 
            // fechaHoraRegDataGridViewTextBoxColumn1
            // 
            this.fechaHoraRegDataGridViewTextBoxColumn1.DataPropertyName = "FechaHoraReg";
            this.fechaHoraRegDataGridViewTextBoxColumn1.FillWeight = 82.08122F;
            this.fechaHoraRegDataGridViewTextBoxColumn1.HeaderText = "FechaHora";
            this.fechaHoraRegDataGridViewTextBoxColumn1.Name = "fechaHoraRegDataGridViewTextBoxColumn1";
            this.fechaHoraRegDataGridViewTextBoxColumn1.Width = 120;
            // 
            // descripcionEstadoInmigracionDataGridViewTextBoxColumn
            // 
            this.descripcionEstadoInmigracionDataGridViewTextBoxColumn.DataPropertyName = "DescripcionEstadoInmigracion";
            this.descripcionEstadoInmigracionDataGridViewTextBoxColumn.HeaderText = "Estado";
            this.descripcionEstadoInmigracionDataGridViewTextBoxColumn.Name = "descripcionEstadoInmigracionDataGridViewTextBoxColumn";
            this.descripcionEstadoInmigracionDataGridViewTextBoxColumn.ReadOnly = true;
            this.descripcionEstadoInmigracionDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaHoraEnvDataGridViewTextBoxColumn
            // 
            this.fechaHoraEnvDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraEnv";
            this.fechaHoraEnvDataGridViewTextBoxColumn.FillWeight = 82.08122F;
            this.fechaHoraEnvDataGridViewTextBoxColumn.HeaderText = "FechaHoraEnv";
            this.fechaHoraEnvDataGridViewTextBoxColumn.Name = "fechaHoraEnvDataGridViewTextBoxColumn";
            // 
            // fechaHoraEntDataGridViewTextBoxColumn
            // 
            this.fechaHoraEntDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraEnt";
            this.fechaHoraEntDataGridViewTextBoxColumn.HeaderText = "FechaHoraEnt";
            this.fechaHoraEntDataGridViewTextBoxColumn.Name = "fechaHoraEntDataGridViewTextBoxColumn";
            this.fechaHoraEntDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.fechaHoraEntDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaHoraRecDataGridViewTextBoxColumn
            // 
            this.fechaHoraRecDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraRec";
            this.fechaHoraRecDataGridViewTextBoxColumn.HeaderText = "FechaHoraRec";
            this.fechaHoraRecDataGridViewTextBoxColumn.Name = "fechaHoraRecDataGridViewTextBoxColumn";
            this.fechaHoraRecDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.fechaHoraRecDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaHoraAsgDataGridViewTextBoxColumn
            // 
            this.fechaHoraAsgDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraAsg";
            this.fechaHoraAsgDataGridViewTextBoxColumn.HeaderText = "FechaHoraAsg";
            this.fechaHoraAsgDataGridViewTextBoxColumn.Name = "fechaHoraAsgDataGridViewTextBoxColumn";
            this.fechaHoraAsgDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.fechaHoraAsgDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaHoraElaDataGridViewTextBoxColumn
            // 
            this.fechaHoraElaDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraEla";
            this.fechaHoraElaDataGridViewTextBoxColumn.HeaderText = "FechaHoraEla";
            this.fechaHoraElaDataGridViewTextBoxColumn.Name = "fechaHoraElaDataGridViewTextBoxColumn";
            this.fechaHoraElaDataGridViewTextBoxColumn.Visible = false;
            // 
            // descripcionEstadoUnicaDataGridViewTextBoxColumn
            // 
            this.descripcionEstadoUnicaDataGridViewTextBoxColumn.DataPropertyName = "DescripcionEstadoUnica";
            this.descripcionEstadoUnicaDataGridViewTextBoxColumn.HeaderText = "DescripcionEstadoUnica";
            this.descripcionEstadoUnicaDataGridViewTextBoxColumn.Name = "descripcionEstadoUnicaDataGridViewTextBoxColumn";
            this.descripcionEstadoUnicaDataGridViewTextBoxColumn.ReadOnly = true;
            this.descripcionEstadoUnicaDataGridViewTextBoxColumn.Visible = false;
            // 
            // estadoUnicaDataGridViewTextBoxColumn
            // 
            this.estadoUnicaDataGridViewTextBoxColumn.DataPropertyName = "EstadoUnica";
            this.estadoUnicaDataGridViewTextBoxColumn.HeaderText = "EstadoUnica";
            this.estadoUnicaDataGridViewTextBoxColumn.Name = "estadoUnicaDataGridViewTextBoxColumn";
            this.estadoUnicaDataGridViewTextBoxColumn.Visible = false;
            // 
            // completoDataGridViewCheckBoxColumn1
            // 
            this.completoDataGridViewCheckBoxColumn1.DataPropertyName = "Completo";
            this.completoDataGridViewCheckBoxColumn1.FillWeight = 82.08122F;
            this.completoDataGridViewCheckBoxColumn1.HeaderText = "Completo";
            this.completoDataGridViewCheckBoxColumn1.Name = "completoDataGridViewCheckBoxColumn1";
            this.completoDataGridViewCheckBoxColumn1.ReadOnly = true;
            this.completoDataGridViewCheckBoxColumn1.Width = 60;
            // 
            // fechaCulminacionOficioDataGridViewTextBoxColumn
            // 
            this.fechaCulminacionOficioDataGridViewTextBoxColumn.DataPropertyName = "FechaCulminacionOficio";
            this.fechaCulminacionOficioDataGridViewTextBoxColumn.HeaderText = "FechaCulminacionOficio";
            this.fechaCulminacionOficioDataGridViewTextBoxColumn.Name = "fechaCulminacionOficioDataGridViewTextBoxColumn";
            this.fechaCulminacionOficioDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaExpedienteDataGridViewTextBoxColumn
            // 
            this.fechaExpedienteDataGridViewTextBoxColumn.DataPropertyName = "FechaExpediente";
            this.fechaExpedienteDataGridViewTextBoxColumn.HeaderText = "FechaExpediente";
            this.fechaExpedienteDataGridViewTextBoxColumn.Name = "fechaExpedienteDataGridViewTextBoxColumn";
            this.fechaExpedienteDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaExpedienteDataGridViewTextBoxColumn.Visible = false;
            // 
            // descripcionAreaDataGridViewTextBoxColumn
            // 
            this.descripcionAreaDataGridViewTextBoxColumn.DataPropertyName = "DescripcionArea";
            this.descripcionAreaDataGridViewTextBoxColumn.HeaderText = "DescripcionArea";
            this.descripcionAreaDataGridViewTextBoxColumn.Name = "descripcionAreaDataGridViewTextBoxColumn";
            this.descripcionAreaDataGridViewTextBoxColumn.ReadOnly = true;
            this.descripcionAreaDataGridViewTextBoxColumn.Visible = false;
            // 
            // descripcionAreaOrigenDataGridViewTextBoxColumn
            // 
            this.descripcionAreaOrigenDataGridViewTextBoxColumn.DataPropertyName = "DescripcionAreaOrigen";
            this.descripcionAreaOrigenDataGridViewTextBoxColumn.HeaderText = "DescripcionAreaOrigen";
            this.descripcionAreaOrigenDataGridViewTextBoxColumn.Name = "descripcionAreaOrigenDataGridViewTextBoxColumn";
            this.descripcionAreaOrigenDataGridViewTextBoxColumn.Visible = false;
            // 
            // idInstitucionDataGridViewTextBoxColumn
            // 
            this.idInstitucionDataGridViewTextBoxColumn.DataPropertyName = "IdInstitucion";
            this.idInstitucionDataGridViewTextBoxColumn.HeaderText = "IdInstitucion";
            this.idInstitucionDataGridViewTextBoxColumn.Name = "idInstitucionDataGridViewTextBoxColumn";
            this.idInstitucionDataGridViewTextBoxColumn.Visible = false;
            // 
            // nombreInstitucionDataGridViewTextBoxColumn
            // 
            this.nombreInstitucionDataGridViewTextBoxColumn.DataPropertyName = "NombreInstitucion";
            this.nombreInstitucionDataGridViewTextBoxColumn.HeaderText = "NombreInstitucion";
            this.nombreInstitucionDataGridViewTextBoxColumn.Name = "nombreInstitucionDataGridViewTextBoxColumn";
            this.nombreInstitucionDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDocumentoDataGridViewTextBoxColumn
            // 
            this.idDocumentoDataGridViewTextBoxColumn.DataPropertyName = "IdDocumento";
            this.idDocumentoDataGridViewTextBoxColumn.HeaderText = "IdDocumento";
            this.idDocumentoDataGridViewTextBoxColumn.Name = "idDocumentoDataGridViewTextBoxColumn";
            this.idDocumentoDataGridViewTextBoxColumn.Visible = false;
            // 
            // numeroDocDataGridViewTextBoxColumn
            // 
            this.numeroDocDataGridViewTextBoxColumn.DataPropertyName = "NumeroDoc";
            this.numeroDocDataGridViewTextBoxColumn.HeaderText = "NumeroDoc";
            this.numeroDocDataGridViewTextBoxColumn.Name = "numeroDocDataGridViewTextBoxColumn";
            this.numeroDocDataGridViewTextBoxColumn.Visible = false;
            // 
            // codigoAreaDataGridViewTextBoxColumn
            // 
            this.codigoAreaDataGridViewTextBoxColumn.DataPropertyName = "CodigoArea";
            this.codigoAreaDataGridViewTextBoxColumn.HeaderText = "CodigoArea";
            this.codigoAreaDataGridViewTextBoxColumn.Name = "codigoAreaDataGridViewTextBoxColumn";
            this.codigoAreaDataGridViewTextBoxColumn.ReadOnly = true;
            this.codigoAreaDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaDocumentoDataGridViewTextBoxColumn
            // 
            this.fechaDocumentoDataGridViewTextBoxColumn.DataPropertyName = "FechaDocumento";
            this.fechaDocumentoDataGridViewTextBoxColumn.HeaderText = "FechaDocumento";
            this.fechaDocumentoDataGridViewTextBoxColumn.Name = "fechaDocumentoDataGridViewTextBoxColumn";
            this.fechaDocumentoDataGridViewTextBoxColumn.Visible = false;
            // 
            // siglaTramiteDataGridViewTextBoxColumn
            // 
            this.siglaTramiteDataGridViewTextBoxColumn.DataPropertyName = "SiglaTramite";
            this.siglaTramiteDataGridViewTextBoxColumn.HeaderText = "SiglaTramite";
            this.siglaTramiteDataGridViewTextBoxColumn.Name = "siglaTramiteDataGridViewTextBoxColumn";
            this.siglaTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDependenciaDataGridViewTextBoxColumn1
            // 
            this.idDependenciaDataGridViewTextBoxColumn1.DataPropertyName = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn1.HeaderText = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn1.Name = "idDependenciaDataGridViewTextBoxColumn1";
            this.idDependenciaDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idUsrRegDataGridViewTextBoxColumn
            // 
            this.idUsrRegDataGridViewTextBoxColumn.DataPropertyName = "IdUsrReg";
            this.idUsrRegDataGridViewTextBoxColumn.HeaderText = "IdUsrReg";
            this.idUsrRegDataGridViewTextBoxColumn.Name = "idUsrRegDataGridViewTextBoxColumn";
            this.idUsrRegDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUsrAsgDataGridViewTextBoxColumn
            // 
            this.idUsrAsgDataGridViewTextBoxColumn.DataPropertyName = "IdUsrAsg";
            this.idUsrAsgDataGridViewTextBoxColumn.HeaderText = "IdUsrAsg";
            this.idUsrAsgDataGridViewTextBoxColumn.Name = "idUsrAsgDataGridViewTextBoxColumn";
            this.idUsrAsgDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUsrElaDataGridViewTextBoxColumn
            // 
            this.idUsrElaDataGridViewTextBoxColumn.DataPropertyName = "IdUsrEla";
            this.idUsrElaDataGridViewTextBoxColumn.HeaderText = "IdUsrEla";
            this.idUsrElaDataGridViewTextBoxColumn.Name = "idUsrElaDataGridViewTextBoxColumn";
            this.idUsrElaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUsrEntDataGridViewTextBoxColumn
            // 
            this.idUsrEntDataGridViewTextBoxColumn.DataPropertyName = "IdUsrEnt";
            this.idUsrEntDataGridViewTextBoxColumn.HeaderText = "IdUsrEnt";
            this.idUsrEntDataGridViewTextBoxColumn.Name = "idUsrEntDataGridViewTextBoxColumn";
            this.idUsrEntDataGridViewTextBoxColumn.Visible = false;
            // 
            // idAgregadoDataGridViewTextBoxColumn
            // 
            this.idAgregadoDataGridViewTextBoxColumn.DataPropertyName = "IdAgregado";
            this.idAgregadoDataGridViewTextBoxColumn.HeaderText = "IdAgregado";
            this.idAgregadoDataGridViewTextBoxColumn.Name = "idAgregadoDataGridViewTextBoxColumn";
            this.idAgregadoDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDocAgregadoDataGridViewTextBoxColumn
            // 
            this.idDocAgregadoDataGridViewTextBoxColumn.DataPropertyName = "IdDocAgregado";
            this.idDocAgregadoDataGridViewTextBoxColumn.HeaderText = "IdDocAgregado";
            this.idDocAgregadoDataGridViewTextBoxColumn.Name = "idDocAgregadoDataGridViewTextBoxColumn";
            this.idDocAgregadoDataGridViewTextBoxColumn.Visible = false;
            // 
            // numDocAgregadoDataGridViewTextBoxColumn
            // 
            this.numDocAgregadoDataGridViewTextBoxColumn.DataPropertyName = "NumDocAgregado";
            this.numDocAgregadoDataGridViewTextBoxColumn.HeaderText = "NumDocAgregado";
            this.numDocAgregadoDataGridViewTextBoxColumn.Name = "numDocAgregadoDataGridViewTextBoxColumn";
            this.numDocAgregadoDataGridViewTextBoxColumn.Visible = false;
            // 
            // agregadoDataGridViewTextBoxColumn
            // 
            this.agregadoDataGridViewTextBoxColumn.DataPropertyName = "Agregado";
            this.agregadoDataGridViewTextBoxColumn.FillWeight = 82.08122F;
            this.agregadoDataGridViewTextBoxColumn.HeaderText = "Agregado";
            this.agregadoDataGridViewTextBoxColumn.Name = "agregadoDataGridViewTextBoxColumn";
            this.agregadoDataGridViewTextBoxColumn.Visible = false;
            // 
            // usrRegistraDataGridViewTextBoxColumn
            // 
            this.usrRegistraDataGridViewTextBoxColumn.DataPropertyName = "UsrRegistra";
            this.usrRegistraDataGridViewTextBoxColumn.FillWeight = 82.08122F;
            this.usrRegistraDataGridViewTextBoxColumn.HeaderText = "UsrRegistra";
            this.usrRegistraDataGridViewTextBoxColumn.Name = "usrRegistraDataGridViewTextBoxColumn";
            this.usrRegistraDataGridViewTextBoxColumn.Visible = false;
            this.usrRegistraDataGridViewTextBoxColumn.Width = 70;
            // 
            // usrAsignaDataGridViewTextBoxColumn
            // 
            this.usrAsignaDataGridViewTextBoxColumn.DataPropertyName = "UsrAsigna";
            this.usrAsignaDataGridViewTextBoxColumn.HeaderText = "UsrAsigna";
            this.usrAsignaDataGridViewTextBoxColumn.Name = "usrAsignaDataGridViewTextBoxColumn";
            this.usrAsignaDataGridViewTextBoxColumn.Visible = false;
            // 
            // usrElaboraDataGridViewTextBoxColumn
            // 
            this.usrElaboraDataGridViewTextBoxColumn.DataPropertyName = "UsrElabora";
            this.usrElaboraDataGridViewTextBoxColumn.HeaderText = "UsrElabora";
            this.usrElaboraDataGridViewTextBoxColumn.Name = "usrElaboraDataGridViewTextBoxColumn";
            this.usrElaboraDataGridViewTextBoxColumn.Visible = false;
            // 
            // usrEntregaDataGridViewTextBoxColumn
            // 
            this.usrEntregaDataGridViewTextBoxColumn.DataPropertyName = "UsrEntrega";
            this.usrEntregaDataGridViewTextBoxColumn.HeaderText = "UsrEntrega";
            this.usrEntregaDataGridViewTextBoxColumn.Name = "usrEntregaDataGridViewTextBoxColumn";
            this.usrEntregaDataGridViewTextBoxColumn.Visible = false;
            // 
            // detalleExpedienteDataGridViewTextBoxColumn
            // 
            this.detalleExpedienteDataGridViewTextBoxColumn.DataPropertyName = "DetalleExpediente";
            this.detalleExpedienteDataGridViewTextBoxColumn.HeaderText = "DetalleExpediente";
            this.detalleExpedienteDataGridViewTextBoxColumn.Name = "detalleExpedienteDataGridViewTextBoxColumn";
            this.detalleExpedienteDataGridViewTextBoxColumn.Visible = false;
            // 
            // observacionesDataGridViewTextBoxColumn2
            // 
            this.observacionesDataGridViewTextBoxColumn2.DataPropertyName = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn2.FillWeight = 82.08122F;
            this.observacionesDataGridViewTextBoxColumn2.HeaderText = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn2.Name = "observacionesDataGridViewTextBoxColumn2";
            this.observacionesDataGridViewTextBoxColumn2.Visible = false;
            // 
            // activoDataGridViewCheckBoxColumn1
            // 
            this.activoDataGridViewCheckBoxColumn1.DataPropertyName = "Activo";
            this.activoDataGridViewCheckBoxColumn1.HeaderText = "Activo";
            this.activoDataGridViewCheckBoxColumn1.Name = "activoDataGridViewCheckBoxColumn1";
            this.activoDataGridViewCheckBoxColumn1.ReadOnly = true;
            this.activoDataGridViewCheckBoxColumn1.Visible = false;
            // 
            // internoDataGridViewCheckBoxColumn
            // 
            this.internoDataGridViewCheckBoxColumn.DataPropertyName = "Interno";
            this.internoDataGridViewCheckBoxColumn.HeaderText = "Interno";
            this.internoDataGridViewCheckBoxColumn.Name = "internoDataGridViewCheckBoxColumn";
            this.internoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.internoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // numeroExpedienteCompuestoDataGridViewTextBoxColumn
            // 
            this.numeroExpedienteCompuestoDataGridViewTextBoxColumn.DataPropertyName = "NumeroExpedienteCompuesto";
            this.numeroExpedienteCompuestoDataGridViewTextBoxColumn.HeaderText = "NumeroExpedienteCompuesto";
            this.numeroExpedienteCompuestoDataGridViewTextBoxColumn.Name = "numeroExpedienteCompuestoDataGridViewTextBoxColumn";
            this.numeroExpedienteCompuestoDataGridViewTextBoxColumn.ReadOnly = true;
            this.numeroExpedienteCompuestoDataGridViewTextBoxColumn.Visible = false;
            // 
            // paternoDataGridViewTextBoxColumn
            // 
            this.paternoDataGridViewTextBoxColumn.DataPropertyName = "Paterno";
            this.paternoDataGridViewTextBoxColumn.HeaderText = "Paterno";
            this.paternoDataGridViewTextBoxColumn.Name = "paternoDataGridViewTextBoxColumn";
            this.paternoDataGridViewTextBoxColumn.Visible = false;
            // 
            // maternoDataGridViewTextBoxColumn
            // 
            this.maternoDataGridViewTextBoxColumn.DataPropertyName = "Materno";
            this.maternoDataGridViewTextBoxColumn.HeaderText = "Materno";
            this.maternoDataGridViewTextBoxColumn.Name = "maternoDataGridViewTextBoxColumn";
            this.maternoDataGridViewTextBoxColumn.Visible = false;
            // 
            // nombreDataGridViewTextBoxColumn1
            // 
            this.nombreDataGridViewTextBoxColumn1.DataPropertyName = "Nombre";
            this.nombreDataGridViewTextBoxColumn1.HeaderText = "Nombre";
            this.nombreDataGridViewTextBoxColumn1.Name = "nombreDataGridViewTextBoxColumn1";
            this.nombreDataGridViewTextBoxColumn1.Visible = false;
            // 
            // culminadoOficioDataGridViewCheckBoxColumn
            // 
            this.culminadoOficioDataGridViewCheckBoxColumn.DataPropertyName = "CulminadoOficio";
            this.culminadoOficioDataGridViewCheckBoxColumn.HeaderText = "CulminadoOficio";
            this.culminadoOficioDataGridViewCheckBoxColumn.Name = "culminadoOficioDataGridViewCheckBoxColumn";
            this.culminadoOficioDataGridViewCheckBoxColumn.ReadOnly = true;
            this.culminadoOficioDataGridViewCheckBoxColumn.Visible = false;
            // 
            // numeroExpedienteDataGridViewTextBoxColumn
            // 
            this.numeroExpedienteDataGridViewTextBoxColumn.DataPropertyName = "NumeroExpediente";
            this.numeroExpedienteDataGridViewTextBoxColumn.HeaderText = "NumeroExpediente";
            this.numeroExpedienteDataGridViewTextBoxColumn.Name = "numeroExpedienteDataGridViewTextBoxColumn";
            this.numeroExpedienteDataGridViewTextBoxColumn.ReadOnly = true;
            this.numeroExpedienteDataGridViewTextBoxColumn.Visible = false;
            // 
            // expedienteBindingSource
            // 
            this.expedienteBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Expediente);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(286, 184);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(148, 13);
            this.label6.TabIndex = 61;
            this.label6.Text = "PERSONAS ASOCIADAS";
            // 
            // ctlCantPersonas
            // 
            this.ctlCantPersonas.AutoSize = true;
            this.ctlCantPersonas.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlCantPersonas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlCantPersonas.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlCantPersonas.Location = new System.Drawing.Point(440, 183);
            this.ctlCantPersonas.Name = "ctlCantPersonas";
            this.ctlCantPersonas.Size = new System.Drawing.Size(17, 15);
            this.ctlCantPersonas.TabIndex = 60;
            this.ctlCantPersonas.Text = "#";
            // 
            // ctlTablaPersona
            // 
            this.ctlTablaPersona.AllowUserToAddRows = false;
            this.ctlTablaPersona.AutoGenerateColumns = false;
            this.ctlTablaPersona.BackgroundColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctlTablaPersona.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.ctlTablaPersona.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nombreDataGridViewTextBoxColumn,
            this.apellidoPaternoDataGridViewTextBoxColumn,
            this.apellidoMaternoDataGridViewTextBoxColumn,
            this.fechaNacimientoDataGridViewTextBoxColumn,
            this.idPaisNacimientoDataGridViewTextBoxColumn,
            this.idPaisNacionalidadDataGridViewTextBoxColumn,
            this.idPaisResidenciaDataGridViewTextBoxColumn,
            this.sexoDataGridViewTextBoxColumn,
            this.idEstadoCivilDataGridViewTextBoxColumn,
            this.idProfesionDataGridViewTextBoxColumn,
            this.idDocIdentidadDataGridViewTextBoxColumn,
            this.numDocIdentidadDataGridViewTextBoxColumn,
            this.pasaporteDataGridViewTextBoxColumn,
            this.idDocViajeDataGridViewTextBoxColumn,
            this.numDocViajeDataGridViewTextBoxColumn,
            this.CalMigColumn,
            this.permanenciaDataGridViewTextBoxColumn,
            this.ultimoIngresoDataGridViewTextBoxColumn,
            this.observacionesDataGridViewTextBoxColumn1,
            this.activoDataGridViewCheckBoxColumn,
            this.idCalidadDataGridViewTextBoxColumn,
            this.codAnteriorDataGridViewTextBoxColumn1,
            this.idPersonaDataGridViewTextBoxColumn1,
            this.descripcionSexoDataGridViewTextBoxColumn,
            this.fotoDataGridViewImageColumn,
            this.firmaDataGridViewImageColumn,
            this.huellaDataGridViewImageColumn,
            this.enElPaisDataGridViewTextBoxColumn,
            this.ultimoPasaporteDataGridViewTextBoxColumn});
            this.ctlTablaPersona.ContextMenuStrip = this.personaContextMenuStrip;
            this.ctlTablaPersona.DataSource = this.PersonaBindingSource;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ctlTablaPersona.DefaultCellStyle = dataGridViewCellStyle5;
            this.ctlTablaPersona.Location = new System.Drawing.Point(0, 206);
            this.ctlTablaPersona.Name = "ctlTablaPersona";
            this.ctlTablaPersona.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctlTablaPersona.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.ctlTablaPersona.RowHeadersVisible = false;
            this.ctlTablaPersona.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ctlTablaPersona.Size = new System.Drawing.Size(773, 139);
            this.ctlTablaPersona.TabIndex = 58;
            // 
            // nombreDataGridViewTextBoxColumn
            // 
            this.nombreDataGridViewTextBoxColumn.DataPropertyName = "Nombre";
            this.nombreDataGridViewTextBoxColumn.FillWeight = 28.80054F;
            this.nombreDataGridViewTextBoxColumn.HeaderText = "Nombre";
            this.nombreDataGridViewTextBoxColumn.Name = "nombreDataGridViewTextBoxColumn";
            this.nombreDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreDataGridViewTextBoxColumn.Width = 125;
            // 
            // apellidoPaternoDataGridViewTextBoxColumn
            // 
            this.apellidoPaternoDataGridViewTextBoxColumn.DataPropertyName = "ApellidoPaterno";
            this.apellidoPaternoDataGridViewTextBoxColumn.FillWeight = 34.08107F;
            this.apellidoPaternoDataGridViewTextBoxColumn.HeaderText = "ApellidoPaterno";
            this.apellidoPaternoDataGridViewTextBoxColumn.Name = "apellidoPaternoDataGridViewTextBoxColumn";
            this.apellidoPaternoDataGridViewTextBoxColumn.ReadOnly = true;
            this.apellidoPaternoDataGridViewTextBoxColumn.Width = 120;
            // 
            // apellidoMaternoDataGridViewTextBoxColumn
            // 
            this.apellidoMaternoDataGridViewTextBoxColumn.DataPropertyName = "ApellidoMaterno";
            this.apellidoMaternoDataGridViewTextBoxColumn.FillWeight = 40.70698F;
            this.apellidoMaternoDataGridViewTextBoxColumn.HeaderText = "ApellidoMaterno";
            this.apellidoMaternoDataGridViewTextBoxColumn.Name = "apellidoMaternoDataGridViewTextBoxColumn";
            this.apellidoMaternoDataGridViewTextBoxColumn.ReadOnly = true;
            this.apellidoMaternoDataGridViewTextBoxColumn.Width = 120;
            // 
            // fechaNacimientoDataGridViewTextBoxColumn
            // 
            this.fechaNacimientoDataGridViewTextBoxColumn.DataPropertyName = "FechaNacimiento";
            this.fechaNacimientoDataGridViewTextBoxColumn.FillWeight = 49.02099F;
            this.fechaNacimientoDataGridViewTextBoxColumn.HeaderText = "FechaNacimiento";
            this.fechaNacimientoDataGridViewTextBoxColumn.Name = "fechaNacimientoDataGridViewTextBoxColumn";
            this.fechaNacimientoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idPaisNacimientoDataGridViewTextBoxColumn
            // 
            this.idPaisNacimientoDataGridViewTextBoxColumn.DataPropertyName = "IdPaisNacimiento";
            this.idPaisNacimientoDataGridViewTextBoxColumn.FillWeight = 59.45322F;
            this.idPaisNacimientoDataGridViewTextBoxColumn.HeaderText = "PaisNacim";
            this.idPaisNacimientoDataGridViewTextBoxColumn.Name = "idPaisNacimientoDataGridViewTextBoxColumn";
            this.idPaisNacimientoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idPaisNacionalidadDataGridViewTextBoxColumn
            // 
            this.idPaisNacionalidadDataGridViewTextBoxColumn.DataPropertyName = "IdPaisNacionalidad";
            this.idPaisNacionalidadDataGridViewTextBoxColumn.FillWeight = 72.54335F;
            this.idPaisNacionalidadDataGridViewTextBoxColumn.HeaderText = "PaisNacion";
            this.idPaisNacionalidadDataGridViewTextBoxColumn.Name = "idPaisNacionalidadDataGridViewTextBoxColumn";
            this.idPaisNacionalidadDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idPaisResidenciaDataGridViewTextBoxColumn
            // 
            this.idPaisResidenciaDataGridViewTextBoxColumn.DataPropertyName = "IdPaisResidencia";
            this.idPaisResidenciaDataGridViewTextBoxColumn.FillWeight = 88.96858F;
            this.idPaisResidenciaDataGridViewTextBoxColumn.HeaderText = "PaisRes.";
            this.idPaisResidenciaDataGridViewTextBoxColumn.Name = "idPaisResidenciaDataGridViewTextBoxColumn";
            this.idPaisResidenciaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sexoDataGridViewTextBoxColumn
            // 
            this.sexoDataGridViewTextBoxColumn.DataPropertyName = "Sexo";
            this.sexoDataGridViewTextBoxColumn.FillWeight = 48.59841F;
            this.sexoDataGridViewTextBoxColumn.HeaderText = "Sexo";
            this.sexoDataGridViewTextBoxColumn.Name = "sexoDataGridViewTextBoxColumn";
            this.sexoDataGridViewTextBoxColumn.ReadOnly = true;
            this.sexoDataGridViewTextBoxColumn.Visible = false;
            this.sexoDataGridViewTextBoxColumn.Width = 40;
            // 
            // idEstadoCivilDataGridViewTextBoxColumn
            // 
            this.idEstadoCivilDataGridViewTextBoxColumn.DataPropertyName = "IdEstadoCivil";
            this.idEstadoCivilDataGridViewTextBoxColumn.FillWeight = 84.54244F;
            this.idEstadoCivilDataGridViewTextBoxColumn.HeaderText = "Est.Civil";
            this.idEstadoCivilDataGridViewTextBoxColumn.Name = "idEstadoCivilDataGridViewTextBoxColumn";
            this.idEstadoCivilDataGridViewTextBoxColumn.ReadOnly = true;
            this.idEstadoCivilDataGridViewTextBoxColumn.Visible = false;
            this.idEstadoCivilDataGridViewTextBoxColumn.Width = 50;
            // 
            // idProfesionDataGridViewTextBoxColumn
            // 
            this.idProfesionDataGridViewTextBoxColumn.DataPropertyName = "IdProfesion";
            this.idProfesionDataGridViewTextBoxColumn.FillWeight = 139.3854F;
            this.idProfesionDataGridViewTextBoxColumn.HeaderText = "Profes";
            this.idProfesionDataGridViewTextBoxColumn.Name = "idProfesionDataGridViewTextBoxColumn";
            this.idProfesionDataGridViewTextBoxColumn.ReadOnly = true;
            this.idProfesionDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDocIdentidadDataGridViewTextBoxColumn
            // 
            this.idDocIdentidadDataGridViewTextBoxColumn.DataPropertyName = "IdDocIdentidad";
            this.idDocIdentidadDataGridViewTextBoxColumn.FillWeight = 121.868F;
            this.idDocIdentidadDataGridViewTextBoxColumn.HeaderText = "TipoDoc";
            this.idDocIdentidadDataGridViewTextBoxColumn.Name = "idDocIdentidadDataGridViewTextBoxColumn";
            this.idDocIdentidadDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDocIdentidadDataGridViewTextBoxColumn.Visible = false;
            this.idDocIdentidadDataGridViewTextBoxColumn.Width = 61;
            // 
            // numDocIdentidadDataGridViewTextBoxColumn
            // 
            this.numDocIdentidadDataGridViewTextBoxColumn.DataPropertyName = "NumDocIdentidad";
            this.numDocIdentidadDataGridViewTextBoxColumn.FillWeight = 142.31F;
            this.numDocIdentidadDataGridViewTextBoxColumn.HeaderText = "NumDoc";
            this.numDocIdentidadDataGridViewTextBoxColumn.Name = "numDocIdentidadDataGridViewTextBoxColumn";
            this.numDocIdentidadDataGridViewTextBoxColumn.ReadOnly = true;
            this.numDocIdentidadDataGridViewTextBoxColumn.Visible = false;
            this.numDocIdentidadDataGridViewTextBoxColumn.Width = 71;
            // 
            // pasaporteDataGridViewTextBoxColumn
            // 
            this.pasaporteDataGridViewTextBoxColumn.DataPropertyName = "Pasaporte";
            this.pasaporteDataGridViewTextBoxColumn.FillWeight = 166.4242F;
            this.pasaporteDataGridViewTextBoxColumn.HeaderText = "Pasaporte";
            this.pasaporteDataGridViewTextBoxColumn.Name = "pasaporteDataGridViewTextBoxColumn";
            this.pasaporteDataGridViewTextBoxColumn.ReadOnly = true;
            this.pasaporteDataGridViewTextBoxColumn.Visible = false;
            this.pasaporteDataGridViewTextBoxColumn.Width = 84;
            // 
            // idDocViajeDataGridViewTextBoxColumn
            // 
            this.idDocViajeDataGridViewTextBoxColumn.DataPropertyName = "IdDocViaje";
            this.idDocViajeDataGridViewTextBoxColumn.HeaderText = "IdDocViaje";
            this.idDocViajeDataGridViewTextBoxColumn.Name = "idDocViajeDataGridViewTextBoxColumn";
            this.idDocViajeDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDocViajeDataGridViewTextBoxColumn.Visible = false;
            this.idDocViajeDataGridViewTextBoxColumn.Width = 39;
            // 
            // numDocViajeDataGridViewTextBoxColumn
            // 
            this.numDocViajeDataGridViewTextBoxColumn.DataPropertyName = "NumDocViaje";
            this.numDocViajeDataGridViewTextBoxColumn.FillWeight = 194.8703F;
            this.numDocViajeDataGridViewTextBoxColumn.HeaderText = "NumDocViaje";
            this.numDocViajeDataGridViewTextBoxColumn.Name = "numDocViajeDataGridViewTextBoxColumn";
            this.numDocViajeDataGridViewTextBoxColumn.ReadOnly = true;
            this.numDocViajeDataGridViewTextBoxColumn.Visible = false;
            this.numDocViajeDataGridViewTextBoxColumn.Width = 97;
            // 
            // CalMigColumn
            // 
            this.CalMigColumn.HeaderText = "Cal. Mig.";
            this.CalMigColumn.Name = "CalMigColumn";
            this.CalMigColumn.ReadOnly = true;
            this.CalMigColumn.Visible = false;
            this.CalMigColumn.Width = 39;
            // 
            // permanenciaDataGridViewTextBoxColumn
            // 
            this.permanenciaDataGridViewTextBoxColumn.DataPropertyName = "Permanencia";
            this.permanenciaDataGridViewTextBoxColumn.HeaderText = "Permanencia";
            this.permanenciaDataGridViewTextBoxColumn.Name = "permanenciaDataGridViewTextBoxColumn";
            this.permanenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.permanenciaDataGridViewTextBoxColumn.Visible = false;
            this.permanenciaDataGridViewTextBoxColumn.Width = 40;
            // 
            // ultimoIngresoDataGridViewTextBoxColumn
            // 
            this.ultimoIngresoDataGridViewTextBoxColumn.DataPropertyName = "UltimoIngreso";
            this.ultimoIngresoDataGridViewTextBoxColumn.HeaderText = "UltimoIngreso";
            this.ultimoIngresoDataGridViewTextBoxColumn.Name = "ultimoIngresoDataGridViewTextBoxColumn";
            this.ultimoIngresoDataGridViewTextBoxColumn.ReadOnly = true;
            this.ultimoIngresoDataGridViewTextBoxColumn.Visible = false;
            this.ultimoIngresoDataGridViewTextBoxColumn.Width = 39;
            // 
            // observacionesDataGridViewTextBoxColumn1
            // 
            this.observacionesDataGridViewTextBoxColumn1.DataPropertyName = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn1.FillWeight = 228.4264F;
            this.observacionesDataGridViewTextBoxColumn1.HeaderText = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn1.Name = "observacionesDataGridViewTextBoxColumn1";
            this.observacionesDataGridViewTextBoxColumn1.ReadOnly = true;
            this.observacionesDataGridViewTextBoxColumn1.Visible = false;
            this.observacionesDataGridViewTextBoxColumn1.Width = 115;
            // 
            // activoDataGridViewCheckBoxColumn
            // 
            this.activoDataGridViewCheckBoxColumn.DataPropertyName = "Activo";
            this.activoDataGridViewCheckBoxColumn.HeaderText = "Activo";
            this.activoDataGridViewCheckBoxColumn.Name = "activoDataGridViewCheckBoxColumn";
            this.activoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.activoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // idCalidadDataGridViewTextBoxColumn
            // 
            this.idCalidadDataGridViewTextBoxColumn.DataPropertyName = "IdCalidad";
            this.idCalidadDataGridViewTextBoxColumn.HeaderText = "Calidad";
            this.idCalidadDataGridViewTextBoxColumn.Name = "idCalidadDataGridViewTextBoxColumn";
            this.idCalidadDataGridViewTextBoxColumn.ReadOnly = true;
            this.idCalidadDataGridViewTextBoxColumn.Visible = false;
            // 
            // codAnteriorDataGridViewTextBoxColumn1
            // 
            this.codAnteriorDataGridViewTextBoxColumn1.DataPropertyName = "CodAnterior";
            this.codAnteriorDataGridViewTextBoxColumn1.HeaderText = "CodAnterior";
            this.codAnteriorDataGridViewTextBoxColumn1.Name = "codAnteriorDataGridViewTextBoxColumn1";
            this.codAnteriorDataGridViewTextBoxColumn1.ReadOnly = true;
            this.codAnteriorDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idPersonaDataGridViewTextBoxColumn1
            // 
            this.idPersonaDataGridViewTextBoxColumn1.DataPropertyName = "IdPersona";
            this.idPersonaDataGridViewTextBoxColumn1.HeaderText = "IdPersona";
            this.idPersonaDataGridViewTextBoxColumn1.Name = "idPersonaDataGridViewTextBoxColumn1";
            this.idPersonaDataGridViewTextBoxColumn1.ReadOnly = true;
            this.idPersonaDataGridViewTextBoxColumn1.Visible = false;
            // 
            // descripcionSexoDataGridViewTextBoxColumn
            // 
            this.descripcionSexoDataGridViewTextBoxColumn.DataPropertyName = "DescripcionSexo";
            this.descripcionSexoDataGridViewTextBoxColumn.HeaderText = "DescripcionSexo";
            this.descripcionSexoDataGridViewTextBoxColumn.Name = "descripcionSexoDataGridViewTextBoxColumn";
            this.descripcionSexoDataGridViewTextBoxColumn.ReadOnly = true;
            this.descripcionSexoDataGridViewTextBoxColumn.Visible = false;
            // 
            // fotoDataGridViewImageColumn
            // 
            this.fotoDataGridViewImageColumn.DataPropertyName = "Foto";
            this.fotoDataGridViewImageColumn.HeaderText = "Foto";
            this.fotoDataGridViewImageColumn.Name = "fotoDataGridViewImageColumn";
            this.fotoDataGridViewImageColumn.ReadOnly = true;
            this.fotoDataGridViewImageColumn.Visible = false;
            // 
            // firmaDataGridViewImageColumn
            // 
            this.firmaDataGridViewImageColumn.DataPropertyName = "Firma";
            this.firmaDataGridViewImageColumn.HeaderText = "Firma";
            this.firmaDataGridViewImageColumn.Name = "firmaDataGridViewImageColumn";
            this.firmaDataGridViewImageColumn.ReadOnly = true;
            this.firmaDataGridViewImageColumn.Visible = false;
            // 
            // huellaDataGridViewImageColumn
            // 
            this.huellaDataGridViewImageColumn.DataPropertyName = "Huella";
            this.huellaDataGridViewImageColumn.HeaderText = "Huella";
            this.huellaDataGridViewImageColumn.Name = "huellaDataGridViewImageColumn";
            this.huellaDataGridViewImageColumn.ReadOnly = true;
            this.huellaDataGridViewImageColumn.Visible = false;
            // 
            // enElPaisDataGridViewTextBoxColumn
            // 
            this.enElPaisDataGridViewTextBoxColumn.DataPropertyName = "EnElPais";
            this.enElPaisDataGridViewTextBoxColumn.HeaderText = "EnElPais";
            this.enElPaisDataGridViewTextBoxColumn.Name = "enElPaisDataGridViewTextBoxColumn";
            this.enElPaisDataGridViewTextBoxColumn.ReadOnly = true;
            this.enElPaisDataGridViewTextBoxColumn.Visible = false;
            // 
            // ultimoPasaporteDataGridViewTextBoxColumn
            // 
            this.ultimoPasaporteDataGridViewTextBoxColumn.DataPropertyName = "UltimoPasaporte";
            this.ultimoPasaporteDataGridViewTextBoxColumn.HeaderText = "UltimoPasaporte";
            this.ultimoPasaporteDataGridViewTextBoxColumn.Name = "ultimoPasaporteDataGridViewTextBoxColumn";
            this.ultimoPasaporteDataGridViewTextBoxColumn.ReadOnly = true;
            this.ultimoPasaporteDataGridViewTextBoxColumn.Visible = false;
            // 
            // personaContextMenuStrip
            // 
            this.personaContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.agregarToolStripMenuItem,
            this.eliminarToolStripMenuItem,
            this.toolStripMenuItem1,
            this.verLosDatosDeLaPersonaToolStripMenuItem});
            this.personaContextMenuStrip.Name = "personaContextMenuStrip";
            this.personaContextMenuStrip.Size = new System.Drawing.Size(223, 76);
            // 
            // agregarToolStripMenuItem
            // 
            this.agregarToolStripMenuItem.Name = "agregarToolStripMenuItem";
            this.agregarToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.agregarToolStripMenuItem.Text = "Agregar Persona";
            this.agregarToolStripMenuItem.Click += new System.EventHandler(this.agregarToolStripMenuItem_Click);
            // 
            // eliminarToolStripMenuItem
            // 
            this.eliminarToolStripMenuItem.Name = "eliminarToolStripMenuItem";
            this.eliminarToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.eliminarToolStripMenuItem.Text = "&Quitar Persona Seleccionada";
            this.eliminarToolStripMenuItem.Click += new System.EventHandler(this.eliminarToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(219, 6);
            // 
            // verLosDatosDeLaPersonaToolStripMenuItem
            // 
            this.verLosDatosDeLaPersonaToolStripMenuItem.Name = "verLosDatosDeLaPersonaToolStripMenuItem";
            this.verLosDatosDeLaPersonaToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.verLosDatosDeLaPersonaToolStripMenuItem.Text = "&Ver los datos de la Persona";
            this.verLosDatosDeLaPersonaToolStripMenuItem.Click += new System.EventHandler(this.verLosDatosDeLaPersonaToolStripMenuItem_Click);
            // 
            // PersonaBindingSource
            // 
            this.PersonaBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Persona);
            // 
            // ctlTablaTramites
            // 
            this.ctlTablaTramites.AllowUserToAddRows = false;
            this.ctlTablaTramites.AllowUserToOrderColumns = true;
            this.ctlTablaTramites.AllowUserToResizeRows = false;
            this.ctlTablaTramites.AutoGenerateColumns = false;
            this.ctlTablaTramites.BackgroundColor = System.Drawing.Color.Ivory;
            this.ctlTablaTramites.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctlTablaTramites.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.ctlTablaTramites.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ctlTablaTramites.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SeleccionColumn,
            this.OperadorColumn,
            this.IdOperadorColumn,
            this.descDependenciaDataGridViewTextBoxColumn,
            this.idAreaActualDataGridViewTextBoxColumn,
            this.numeroTramiteDataGridViewTextBoxColumn,
            this.descTipoTramiteDataGridViewTextBoxColumn,
            this.fechaHoraRegDataGridViewTextBoxColumn,
            this.fechaHoraDataGridViewTextBoxColumn,
            this.estadoActualDataGridViewTextBoxColumn,
            this.operador,
            this.idEtapaActualDataGridViewTextBoxColumn,
            this.fechaFinDataGridViewTextBoxColumn,
            this.idGaranteDataGridViewTextBoxColumn,
            this.gratuitoDataGridViewCheckBoxColumn,
            this.numeroTramiteOrigenDataGridViewTextBoxColumn,
            this.idDepActualDataGridViewTextBoxColumn,
            this.idTramiteActualDataGridViewTextBoxColumn,
            this.idDocSalidaDataGridViewTextBoxColumn,
            this.nroDocSalidaDataGridViewTextBoxColumn,
            this.descPersonaDataGridViewTextBoxColumn,
            this.idUltTipoEventoDataGridViewTextBoxColumn,
            this.idPersonaDataGridViewTextBoxColumn,
            this.fechaDocSalidaDataGridViewTextBoxColumn,
            this.completoDataGridViewCheckBoxColumn,
            this.retenidoDataGridViewCheckBoxColumn,
            this.canceladoDataGridViewCheckBoxColumn,
            this.culminadoDataGridViewCheckBoxColumn,
            this.observacionesDataGridViewTextBoxColumn,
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
            this.idUsrActualDataGridViewTextBoxColumn});
            this.ctlTablaTramites.ContextMenuStrip = this.tableContextMenuStrip;
            this.ctlTablaTramites.DataSource = this.TramiteInmBindingSource;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ctlTablaTramites.DefaultCellStyle = dataGridViewCellStyle8;
            this.ctlTablaTramites.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlTablaTramites.Location = new System.Drawing.Point(0, 0);
            this.ctlTablaTramites.Name = "ctlTablaTramites";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.ForestGreen;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctlTablaTramites.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.ctlTablaTramites.RowHeadersVisible = false;
            this.ctlTablaTramites.RowTemplate.Height = 19;
            this.ctlTablaTramites.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ctlTablaTramites.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctlTablaTramites.Size = new System.Drawing.Size(773, 175);
            this.ctlTablaTramites.TabIndex = 2;
            this.ctlTablaTramites.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ctlTablaTramites_CellMouseClick);
            this.ctlTablaTramites.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.ctlTablaTramites_RowEnter);
            this.ctlTablaTramites.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.ctlTablaTramites_RowsAdded);
            this.ctlTablaTramites.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlTablaTramites_KeyDown);
            this.ctlTablaTramites.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ctlTablaTramites_CellContentClick);
            // 
            // SeleccionColumn
            // 
            this.SeleccionColumn.FalseValue = "0";
            this.SeleccionColumn.HeaderText = "Selec.";
            this.SeleccionColumn.IndeterminateValue = "0";
            this.SeleccionColumn.Name = "SeleccionColumn";
            this.SeleccionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.SeleccionColumn.TrueValue = "1";
            this.SeleccionColumn.Width = 40;
            // 
            // OperadorColumn
            // 
            this.OperadorColumn.HeaderText = "Operador";
            this.OperadorColumn.Name = "OperadorColumn";
            this.OperadorColumn.Width = 150;
            // 
            // IdOperadorColumn
            // 
            this.IdOperadorColumn.HeaderText = "IdOperador";
            this.IdOperadorColumn.Name = "IdOperadorColumn";
            this.IdOperadorColumn.Visible = false;
            // 
            // descDependenciaDataGridViewTextBoxColumn
            // 
            this.descDependenciaDataGridViewTextBoxColumn.DataPropertyName = "DescDependencia";
            this.descDependenciaDataGridViewTextBoxColumn.HeaderText = "Dep.";
            this.descDependenciaDataGridViewTextBoxColumn.Name = "descDependenciaDataGridViewTextBoxColumn";
            this.descDependenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.descDependenciaDataGridViewTextBoxColumn.Visible = false;
            this.descDependenciaDataGridViewTextBoxColumn.Width = 50;
            // 
            // idAreaActualDataGridViewTextBoxColumn
            // 
            this.idAreaActualDataGridViewTextBoxColumn.DataPropertyName = "IdAreaActual";
            this.idAreaActualDataGridViewTextBoxColumn.HeaderText = "Area";
            this.idAreaActualDataGridViewTextBoxColumn.Name = "idAreaActualDataGridViewTextBoxColumn";
            this.idAreaActualDataGridViewTextBoxColumn.ReadOnly = true;
            this.idAreaActualDataGridViewTextBoxColumn.Width = 40;
            // 
            // numeroTramiteDataGridViewTextBoxColumn
            // 
            this.numeroTramiteDataGridViewTextBoxColumn.DataPropertyName = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn.HeaderText = "NºTramite";
            this.numeroTramiteDataGridViewTextBoxColumn.Name = "numeroTramiteDataGridViewTextBoxColumn";
            this.numeroTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.numeroTramiteDataGridViewTextBoxColumn.Width = 90;
            // 
            // descTipoTramiteDataGridViewTextBoxColumn
            // 
            this.descTipoTramiteDataGridViewTextBoxColumn.DataPropertyName = "DescTipoTramite";
            this.descTipoTramiteDataGridViewTextBoxColumn.HeaderText = "TipoTramite";
            this.descTipoTramiteDataGridViewTextBoxColumn.Name = "descTipoTramiteDataGridViewTextBoxColumn";
            this.descTipoTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.descTipoTramiteDataGridViewTextBoxColumn.Width = 210;
            // 
            // fechaHoraRegDataGridViewTextBoxColumn
            // 
            this.fechaHoraRegDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraReg";
            dataGridViewCellStyle10.Format = "d";
            dataGridViewCellStyle10.NullValue = null;
            this.fechaHoraRegDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.fechaHoraRegDataGridViewTextBoxColumn.HeaderText = "FechaHoraReg";
            this.fechaHoraRegDataGridViewTextBoxColumn.Name = "fechaHoraRegDataGridViewTextBoxColumn";
            this.fechaHoraRegDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaHoraRegDataGridViewTextBoxColumn.Visible = false;
            this.fechaHoraRegDataGridViewTextBoxColumn.Width = 75;
            // 
            // fechaHoraDataGridViewTextBoxColumn
            // 
            this.fechaHoraDataGridViewTextBoxColumn.DataPropertyName = "FechaHora";
            this.fechaHoraDataGridViewTextBoxColumn.HeaderText = "FechaHora";
            this.fechaHoraDataGridViewTextBoxColumn.Name = "fechaHoraDataGridViewTextBoxColumn";
            this.fechaHoraDataGridViewTextBoxColumn.Width = 120;
            // 
            // estadoActualDataGridViewTextBoxColumn
            // 
            this.estadoActualDataGridViewTextBoxColumn.DataPropertyName = "EstadoActual";
            this.estadoActualDataGridViewTextBoxColumn.HeaderText = "Estado";
            this.estadoActualDataGridViewTextBoxColumn.Name = "estadoActualDataGridViewTextBoxColumn";
            this.estadoActualDataGridViewTextBoxColumn.ReadOnly = true;
            this.estadoActualDataGridViewTextBoxColumn.Width = 35;
            // 
            // operador
            // 
            this.operador.HeaderText = "Usr. Actual.";
            this.operador.Name = "operador";
            // 
            // idEtapaActualDataGridViewTextBoxColumn
            // 
            this.idEtapaActualDataGridViewTextBoxColumn.DataPropertyName = "IdEtapaActual";
            this.idEtapaActualDataGridViewTextBoxColumn.HeaderText = "IdEtapaActual";
            this.idEtapaActualDataGridViewTextBoxColumn.Name = "idEtapaActualDataGridViewTextBoxColumn";
            this.idEtapaActualDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaFinDataGridViewTextBoxColumn
            // 
            this.fechaFinDataGridViewTextBoxColumn.DataPropertyName = "FechaFin";
            this.fechaFinDataGridViewTextBoxColumn.HeaderText = "FechaFin";
            this.fechaFinDataGridViewTextBoxColumn.Name = "fechaFinDataGridViewTextBoxColumn";
            this.fechaFinDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaFinDataGridViewTextBoxColumn.Width = 80;
            // 
            // idGaranteDataGridViewTextBoxColumn
            // 
            this.idGaranteDataGridViewTextBoxColumn.DataPropertyName = "IdGarante";
            this.idGaranteDataGridViewTextBoxColumn.HeaderText = "IdGarante";
            this.idGaranteDataGridViewTextBoxColumn.Name = "idGaranteDataGridViewTextBoxColumn";
            this.idGaranteDataGridViewTextBoxColumn.Visible = false;
            // 
            // gratuitoDataGridViewCheckBoxColumn
            // 
            this.gratuitoDataGridViewCheckBoxColumn.DataPropertyName = "Gratuito";
            this.gratuitoDataGridViewCheckBoxColumn.HeaderText = "Gratuito";
            this.gratuitoDataGridViewCheckBoxColumn.Name = "gratuitoDataGridViewCheckBoxColumn";
            this.gratuitoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.gratuitoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // numeroTramiteOrigenDataGridViewTextBoxColumn
            // 
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.DataPropertyName = "NumeroTramiteOrigen";
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.HeaderText = "NumeroTramiteOrigen";
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.Name = "numeroTramiteOrigenDataGridViewTextBoxColumn";
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.ReadOnly = true;
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDepActualDataGridViewTextBoxColumn
            // 
            this.idDepActualDataGridViewTextBoxColumn.DataPropertyName = "IdDepActual";
            this.idDepActualDataGridViewTextBoxColumn.HeaderText = "IdDepActual";
            this.idDepActualDataGridViewTextBoxColumn.Name = "idDepActualDataGridViewTextBoxColumn";
            this.idDepActualDataGridViewTextBoxColumn.Visible = false;
            // 
            // idTramiteActualDataGridViewTextBoxColumn
            // 
            this.idTramiteActualDataGridViewTextBoxColumn.DataPropertyName = "IdTramiteActual";
            this.idTramiteActualDataGridViewTextBoxColumn.HeaderText = "IdTramiteActual";
            this.idTramiteActualDataGridViewTextBoxColumn.Name = "idTramiteActualDataGridViewTextBoxColumn";
            this.idTramiteActualDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDocSalidaDataGridViewTextBoxColumn
            // 
            this.idDocSalidaDataGridViewTextBoxColumn.DataPropertyName = "IdDocSalida";
            this.idDocSalidaDataGridViewTextBoxColumn.HeaderText = "IdDocSalida";
            this.idDocSalidaDataGridViewTextBoxColumn.Name = "idDocSalidaDataGridViewTextBoxColumn";
            this.idDocSalidaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDocSalidaDataGridViewTextBoxColumn.Visible = false;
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
            this.idUltTipoEventoDataGridViewTextBoxColumn.Visible = false;
            // 
            // idPersonaDataGridViewTextBoxColumn
            // 
            this.idPersonaDataGridViewTextBoxColumn.DataPropertyName = "IdPersona";
            this.idPersonaDataGridViewTextBoxColumn.HeaderText = "IdPersona";
            this.idPersonaDataGridViewTextBoxColumn.Name = "idPersonaDataGridViewTextBoxColumn";
            this.idPersonaDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaDocSalidaDataGridViewTextBoxColumn
            // 
            this.fechaDocSalidaDataGridViewTextBoxColumn.DataPropertyName = "FechaDocSalida";
            this.fechaDocSalidaDataGridViewTextBoxColumn.HeaderText = "FechaDocSalida";
            this.fechaDocSalidaDataGridViewTextBoxColumn.Name = "fechaDocSalidaDataGridViewTextBoxColumn";
            this.fechaDocSalidaDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaDocSalidaDataGridViewTextBoxColumn.Visible = false;
            // 
            // completoDataGridViewCheckBoxColumn
            // 
            this.completoDataGridViewCheckBoxColumn.DataPropertyName = "Completo";
            this.completoDataGridViewCheckBoxColumn.HeaderText = "Completo";
            this.completoDataGridViewCheckBoxColumn.Name = "completoDataGridViewCheckBoxColumn";
            this.completoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.completoDataGridViewCheckBoxColumn.Width = 55;
            // 
            // retenidoDataGridViewCheckBoxColumn
            // 
            this.retenidoDataGridViewCheckBoxColumn.DataPropertyName = "Retenido";
            this.retenidoDataGridViewCheckBoxColumn.HeaderText = "Retenido";
            this.retenidoDataGridViewCheckBoxColumn.Name = "retenidoDataGridViewCheckBoxColumn";
            this.retenidoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.retenidoDataGridViewCheckBoxColumn.Visible = false;
            this.retenidoDataGridViewCheckBoxColumn.Width = 55;
            // 
            // canceladoDataGridViewCheckBoxColumn
            // 
            this.canceladoDataGridViewCheckBoxColumn.DataPropertyName = "Cancelado";
            this.canceladoDataGridViewCheckBoxColumn.HeaderText = "Cancelado";
            this.canceladoDataGridViewCheckBoxColumn.Name = "canceladoDataGridViewCheckBoxColumn";
            this.canceladoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.canceladoDataGridViewCheckBoxColumn.Visible = false;
            this.canceladoDataGridViewCheckBoxColumn.Width = 55;
            // 
            // culminadoDataGridViewCheckBoxColumn
            // 
            this.culminadoDataGridViewCheckBoxColumn.DataPropertyName = "Culminado";
            this.culminadoDataGridViewCheckBoxColumn.HeaderText = "Culminado";
            this.culminadoDataGridViewCheckBoxColumn.Name = "culminadoDataGridViewCheckBoxColumn";
            this.culminadoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.culminadoDataGridViewCheckBoxColumn.Visible = false;
            this.culminadoDataGridViewCheckBoxColumn.Width = 55;
            // 
            // observacionesDataGridViewTextBoxColumn
            // 
            this.observacionesDataGridViewTextBoxColumn.DataPropertyName = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.HeaderText = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.Name = "observacionesDataGridViewTextBoxColumn";
            this.observacionesDataGridViewTextBoxColumn.ReadOnly = true;
            this.observacionesDataGridViewTextBoxColumn.Visible = false;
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
            this.torbetoDataGridViewCheckBoxColumn.ReadOnly = true;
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
            this.codAnteriorDataGridViewTextBoxColumn.Visible = false;
            // 
            // erradoDataGridViewCheckBoxColumn
            // 
            this.erradoDataGridViewCheckBoxColumn.DataPropertyName = "Errado";
            this.erradoDataGridViewCheckBoxColumn.HeaderText = "Errado";
            this.erradoDataGridViewCheckBoxColumn.Name = "erradoDataGridViewCheckBoxColumn";
            this.erradoDataGridViewCheckBoxColumn.ReadOnly = true;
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
            this.idTipoTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // automaticoDataGridViewCheckBoxColumn
            // 
            this.automaticoDataGridViewCheckBoxColumn.DataPropertyName = "Automatico";
            this.automaticoDataGridViewCheckBoxColumn.HeaderText = "Automatico";
            this.automaticoDataGridViewCheckBoxColumn.Name = "automaticoDataGridViewCheckBoxColumn";
            this.automaticoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.automaticoDataGridViewCheckBoxColumn.Visible = false;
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
            this.idUsrActualDataGridViewTextBoxColumn.Visible = false;
            // 
            // tableContextMenuStrip
            // 
            this.tableContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.asignarAToolStripMenuItem,
            this.historialAsignacionToolStripMenuItem,
            this.toolStripSeparator2,
            this.asigancionMultipleToolStripMenuItem});
            this.tableContextMenuStrip.Name = "tableContextMenuStrip";
            this.tableContextMenuStrip.Size = new System.Drawing.Size(204, 82);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(200, 6);
            // 
            // asignarAToolStripMenuItem
            // 
            this.asignarAToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.user_suit;
            this.asignarAToolStripMenuItem.Name = "asignarAToolStripMenuItem";
            this.asignarAToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.asignarAToolStripMenuItem.Tag = "REASG_TRAINM";
            this.asignarAToolStripMenuItem.Text = "&Asignar a...";
            this.asignarAToolStripMenuItem.Click += new System.EventHandler(this.asignarAToolStripMenuItem_Click);
            // 
            // historialAsignacionToolStripMenuItem
            // 
            this.historialAsignacionToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.oficio;
            this.historialAsignacionToolStripMenuItem.Name = "historialAsignacionToolStripMenuItem";
            this.historialAsignacionToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.historialAsignacionToolStripMenuItem.Text = "Historial de Asignaciones";
            this.historialAsignacionToolStripMenuItem.Click += new System.EventHandler(this.historialAsignacionToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(200, 6);
            // 
            // asigancionMultipleToolStripMenuItem
            // 
            this.asigancionMultipleToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.doc5;
            this.asigancionMultipleToolStripMenuItem.Name = "asigancionMultipleToolStripMenuItem";
            this.asigancionMultipleToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.asigancionMultipleToolStripMenuItem.Text = "Reasignar a ...";
            this.asigancionMultipleToolStripMenuItem.Click += new System.EventHandler(this.asigancionMultipleToolStripMenuItem_Click);
            // 
            // TramiteInmBindingSource
            // 
            this.TramiteInmBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.TramiteInm);
            // 
            // lblCant
            // 
            this.lblCant.AutoSize = true;
            this.lblCant.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCant.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCant.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblCant.Location = new System.Drawing.Point(733, 179);
            this.lblCant.Name = "lblCant";
            this.lblCant.Size = new System.Drawing.Size(17, 15);
            this.lblCant.TabIndex = 41;
            this.lblCant.Text = "#";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblTotal.Location = new System.Drawing.Point(692, 180);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(40, 13);
            this.lblTotal.TabIndex = 40;
            this.lblTotal.Text = "Total:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel1.Controls.Add(this.ctlDependencia);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(773, 74);
            this.panel1.TabIndex = 44;
            // 
            // ctlDependencia
            // 
            this.ctlDependencia.AutoSize = true;
            this.ctlDependencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDependencia.ForeColor = System.Drawing.Color.MidnightBlue;
            this.ctlDependencia.Location = new System.Drawing.Point(74, 52);
            this.ctlDependencia.Name = "ctlDependencia";
            this.ctlDependencia.Size = new System.Drawing.Size(166, 17);
            this.ctlDependencia.TabIndex = 71;
            this.ctlDependencia.Text = "Todas las Dependencias";
            this.ctlDependencia.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.ctlTipoTramite);
            this.groupBox1.Controls.Add(this.ctlFecIni);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmdBusquedaRapida);
            this.groupBox1.Controls.Add(this.ctlDesTipo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ctlFiltrar);
            this.groupBox1.Controls.Add(this.ctlBusquedaRapida);
            this.groupBox1.Controls.Add(this.ctlFecFin);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(268, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(504, 67);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.ForeColor = System.Drawing.Color.Red;
            this.button1.Location = new System.Drawing.Point(235, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(109, 24);
            this.button1.TabIndex = 94;
            this.button1.Text = "Actualizar Lista";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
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
            this.ctlTipoTramite.Location = new System.Drawing.Point(436, 11);
            this.ctlTipoTramite.MaxLength = 3;
            this.ctlTipoTramite.MensajeValidacion = "Ingrese los Nombres";
            this.ctlTipoTramite.Name = "ctlTipoTramite";
            this.ctlTipoTramite.ProcesarTeclaEnter = true;
            this.ctlTipoTramite.Size = new System.Drawing.Size(63, 20);
            this.ctlTipoTramite.TabIndex = 93;
            this.ctlTipoTramite.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Atributo;
            this.ctlTipoTramite.TextChanged += new System.EventHandler(this.ctlTipoTramite_TextChanged);
            this.ctlTipoTramite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlTipoTramite_KeyDown);
            this.ctlTipoTramite.Validating += new System.ComponentModel.CancelEventHandler(this.ctlTipoTramite_Validating);
            // 
            // ctlFecIni
            // 
            this.ctlFecIni.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecIni.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlFecIni.Location = new System.Drawing.Point(23, 13);
            this.ctlFecIni.Name = "ctlFecIni";
            this.ctlFecIni.Size = new System.Drawing.Size(98, 20);
            this.ctlFecIni.TabIndex = 64;
            this.ctlFecIni.Valor = new System.DateTime(2008, 1, 9, 0, 0, 0, 0);
            this.ctlFecIni.Value = new System.DateTime(2008, 1, 9, 0, 0, 0, 0);
            this.ctlFecIni.ValueChanged += new System.EventHandler(this.ctlFecIni_ValueChanged);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.DarkBlue;
            this.label5.Location = new System.Drawing.Point(230, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(2, 44);
            this.label5.TabIndex = 71;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdBusquedaRapida
            // 
            this.cmdBusquedaRapida.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBusquedaRapida.BackColor = System.Drawing.SystemColors.Window;
            this.cmdBusquedaRapida.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.search4doc;
            this.cmdBusquedaRapida.Location = new System.Drawing.Point(6, 40);
            this.cmdBusquedaRapida.Name = "cmdBusquedaRapida";
            this.cmdBusquedaRapida.Size = new System.Drawing.Size(16, 16);
            this.cmdBusquedaRapida.TabIndex = 2;
            this.cmdBusquedaRapida.TabStop = false;
            // 
            // ctlDesTipo
            // 
            this.ctlDesTipo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlDesTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDesTipo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlDesTipo.Location = new System.Drawing.Point(236, 38);
            this.ctlDesTipo.Name = "ctlDesTipo";
            this.ctlDesTipo.Size = new System.Drawing.Size(261, 20);
            this.ctlDesTipo.TabIndex = 69;
            this.ctlDesTipo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(1, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Del";
            // 
            // ctlFiltrar
            // 
            this.ctlFiltrar.AutoSize = true;
            this.ctlFiltrar.Checked = true;
            this.ctlFiltrar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ctlFiltrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFiltrar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlFiltrar.Location = new System.Drawing.Point(352, 13);
            this.ctlFiltrar.Name = "ctlFiltrar";
            this.ctlFiltrar.Size = new System.Drawing.Size(86, 17);
            this.ctlFiltrar.TabIndex = 67;
            this.ctlFiltrar.Text = "Todos/Filtrar";
            this.ctlFiltrar.UseVisualStyleBackColor = true;
            this.ctlFiltrar.Click += new System.EventHandler(this.ctlFiltrar_Click);
            // 
            // ctlBusquedaRapida
            // 
            this.ctlBusquedaRapida.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlBusquedaRapida.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlBusquedaRapida.Comment = "";
            this.ctlBusquedaRapida.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.Location = new System.Drawing.Point(3, 38);
            this.ctlBusquedaRapida.MargenIzquierdo = 20;
            this.ctlBusquedaRapida.MaxLength = 100;
            this.ctlBusquedaRapida.Name = "ctlBusquedaRapida";
            this.ctlBusquedaRapida.Size = new System.Drawing.Size(225, 20);
            this.ctlBusquedaRapida.TabIndex = 1;
            this.ctlBusquedaRapida.TextChanged += new System.EventHandler(this.ctlBusquedaRapida_TextChanged);
            this.ctlBusquedaRapida.Validating += new System.ComponentModel.CancelEventHandler(this.ctlBusquedaRapida_Validating);
            // 
            // ctlFecFin
            // 
            this.ctlFecFin.CustomFormat = "dd/mm/yyyy";
            this.ctlFecFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlFecFin.Location = new System.Drawing.Point(140, 14);
            this.ctlFecFin.Name = "ctlFecFin";
            this.ctlFecFin.Size = new System.Drawing.Size(89, 20);
            this.ctlFecFin.TabIndex = 7;
            this.ctlFecFin.TabStop = false;
            this.ctlFecFin.ValueChanged += new System.EventHandler(this.ctlFecFin_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(123, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "al";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(72, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(192, 27);
            this.label3.TabIndex = 5;
            this.label3.Text = "Seleccione un Registro y haga click derecho realize la tarea que desea.";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(71, 4);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(154, 13);
            this.lblTitulo.TabIndex = 4;
            this.lblTitulo.Text = "Secretaría de Inmigración";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(68, 74);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.cmdImprimir);
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Controls.Add(this.cmdProcesar);
            this.panel3.Controls.Add(this.cmdClose);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 422);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(773, 39);
            this.panel3.TabIndex = 46;
            // 
            // cmdImprimir
            // 
            this.cmdImprimir.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmdImprimir.Enabled = false;
            this.cmdImprimir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdImprimir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdImprimir.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.PrintHS;
            this.cmdImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdImprimir.Location = new System.Drawing.Point(600, 8);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new System.Drawing.Size(70, 28);
            this.cmdImprimir.TabIndex = 55;
            this.cmdImprimir.Text = "&Imprimir";
            this.cmdImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdImprimir.UseVisualStyleBackColor = false;
            this.cmdImprimir.Click += new System.EventHandler(this.cmdImprimir_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ctlDistribuir);
            this.groupBox2.Controls.Add(this.ctlAsociar);
            this.groupBox2.Controls.Add(this.ctlRecepcionar);
            this.groupBox2.Controls.Add(this.ctlTodos);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(4, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(396, 33);
            this.groupBox2.TabIndex = 54;
            this.groupBox2.TabStop = false;
            // 
            // ctlDistribuir
            // 
            this.ctlDistribuir.AutoSize = true;
            this.ctlDistribuir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDistribuir.ForeColor = System.Drawing.Color.MidnightBlue;
            this.ctlDistribuir.Location = new System.Drawing.Point(210, 12);
            this.ctlDistribuir.Name = "ctlDistribuir";
            this.ctlDistribuir.Size = new System.Drawing.Size(97, 17);
            this.ctlDistribuir.TabIndex = 3;
            this.ctlDistribuir.Tag = "ASG_TRAINM";
            this.ctlDistribuir.Text = "DISTRIBUIR";
            this.ctlDistribuir.UseVisualStyleBackColor = true;
            this.ctlDistribuir.Click += new System.EventHandler(this.ctlDistribuir_Click);
            // 
            // ctlAsociar
            // 
            this.ctlAsociar.AutoSize = true;
            this.ctlAsociar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlAsociar.ForeColor = System.Drawing.Color.MidnightBlue;
            this.ctlAsociar.Location = new System.Drawing.Point(123, 11);
            this.ctlAsociar.Name = "ctlAsociar";
            this.ctlAsociar.Size = new System.Drawing.Size(79, 17);
            this.ctlAsociar.TabIndex = 2;
            this.ctlAsociar.Tag = "ASOC_TRAINM";
            this.ctlAsociar.Text = "ASOCIAR";
            this.ctlAsociar.UseVisualStyleBackColor = true;
            this.ctlAsociar.Click += new System.EventHandler(this.ctlAsociar_Click);
            this.ctlAsociar.CheckedChanged += new System.EventHandler(this.ctlAsociar_CheckedChanged);
            // 
            // ctlRecepcionar
            // 
            this.ctlRecepcionar.AutoSize = true;
            this.ctlRecepcionar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlRecepcionar.ForeColor = System.Drawing.Color.MidnightBlue;
            this.ctlRecepcionar.Location = new System.Drawing.Point(8, 10);
            this.ctlRecepcionar.Name = "ctlRecepcionar";
            this.ctlRecepcionar.Size = new System.Drawing.Size(113, 17);
            this.ctlRecepcionar.TabIndex = 1;
            this.ctlRecepcionar.Tag = "RECEP_TRAINM";
            this.ctlRecepcionar.Text = "RECEPCIONAR";
            this.ctlRecepcionar.UseVisualStyleBackColor = true;
            this.ctlRecepcionar.Click += new System.EventHandler(this.ctlRecepcionar_Click);
            this.ctlRecepcionar.CheckedChanged += new System.EventHandler(this.ctlRecepcionar_CheckedChanged);
            // 
            // ctlTodos
            // 
            this.ctlTodos.AutoSize = true;
            this.ctlTodos.Checked = true;
            this.ctlTodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlTodos.ForeColor = System.Drawing.Color.MidnightBlue;
            this.ctlTodos.Location = new System.Drawing.Point(322, 12);
            this.ctlTodos.Name = "ctlTodos";
            this.ctlTodos.Size = new System.Drawing.Size(68, 17);
            this.ctlTodos.TabIndex = 0;
            this.ctlTodos.TabStop = true;
            this.ctlTodos.Text = "TODOS";
            this.ctlTodos.UseVisualStyleBackColor = true;
            this.ctlTodos.Click += new System.EventHandler(this.ctlTodos_Click);
            this.ctlTodos.CheckedChanged += new System.EventHandler(this.ctlTodos_CheckedChanged);
            // 
            // cmdProcesar
            // 
            this.cmdProcesar.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmdProcesar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdProcesar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdProcesar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.ads003;
            this.cmdProcesar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdProcesar.Location = new System.Drawing.Point(499, 8);
            this.cmdProcesar.Name = "cmdProcesar";
            this.cmdProcesar.Size = new System.Drawing.Size(95, 28);
            this.cmdProcesar.TabIndex = 53;
            this.cmdProcesar.Text = "&Procesar";
            this.cmdProcesar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdProcesar.UseVisualStyleBackColor = false;
            this.cmdProcesar.Click += new System.EventHandler(this.cmdProcesar_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmdClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdClose.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.salir;
            this.cmdClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdClose.Location = new System.Drawing.Point(676, 7);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(77, 28);
            this.cmdClose.TabIndex = 42;
            this.cmdClose.Text = "Cerrar";
            this.cmdClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // FrmListaSecretaria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 461);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "FrmListaSecretaria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Secretaria de Inmigración";
            this.Load += new System.EventHandler(this.FrmListaSecretaria_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlTablaExpedientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expedienteBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlTablaPersona)).EndInit();
            this.personaContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PersonaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlTablaTramites)).EndInit();
            this.tableContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TramiteInmBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBusquedaRapida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
