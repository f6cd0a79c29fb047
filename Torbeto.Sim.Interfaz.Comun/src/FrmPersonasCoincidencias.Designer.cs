using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmPersonasCoincidencias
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ConsOblevan = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.ctlFoto = new System.Windows.Forms.PictureBox();
            this.lblApellidoPaterno = new System.Windows.Forms.Label();
            this.lblApellidoMaterno = new System.Windows.Forms.Label();
            this.lblNombre = new System.Windows.Forms.Label();
            this.cmdBuscarNombres = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblpadre = new System.Windows.Forms.Label();
            this.lblmadre = new System.Windows.Forms.Label();
            this.ctlAproximadoDocumento = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkaproxima = new System.Windows.Forms.CheckBox();
            this.cmdunir = new System.Windows.Forms.Button();
            this.pasNumeroDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.estadoActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaExpiracionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaRevalidacionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaAnulacionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sexoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maternoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paternoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaNacimientoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPaisNacimientoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.consularDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colectivoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.fallaControlDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.estadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraRegDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.estadoActualDescDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vencidoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idDocumentoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manualDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tipoControlDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.observacionesDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.intentosOCRBDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroDocumentoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descripcionSexoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUbigeoNacimientoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDepEmisionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDepRevalidacionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDepAnulacionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tramiteEmiDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tramiteRevDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tramiteAnuDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idMotAnulacionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tramitePasDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombresDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaEntregaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.peruanoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pERSLLAVEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPersonaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oCRB1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oCRB2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.origenMigracionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PasaportebindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.idDocumentoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroDocDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.apellidoPaternoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.apellidoMaternoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sexoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaNacimientoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPaisNacionalidadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idEstadoCivilDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombrePadreDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreMadreDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.domicilioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.telefonoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.estaturaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColorCabelloDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColorOjosDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUbigeoNacimientoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUbigeoDomicilioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fisionomiaAntDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deudaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPersonaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.observacionesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idProfesionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idCalidadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPaisNacimientoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPaisResidenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codAnteriorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocViajeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numDocViajeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocIdentidadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numDocIdentidadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descripcionSexoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fotoDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.firmaDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.huellaDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.permanenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ultimoIngresoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enElPaisDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ultimoPasaporteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pasaporteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nomapeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreCalMigratoriaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PersonasbindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.ctlNombre = new Texto();
            this.ctlApellidoPaterno = new Texto();
            this.ctlApellidoMaterno = new Texto();
            this.panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlFoto)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PasaportebindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonasbindingSource1)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ConsOblevan,
            this.idDocumentoDataGridViewTextBoxColumn,
            this.numeroDocDataGridViewTextBoxColumn,
            this.apellidoPaternoDataGridViewTextBoxColumn,
            this.apellidoMaternoDataGridViewTextBoxColumn,
            this.nombreDataGridViewTextBoxColumn,
            this.sexoDataGridViewTextBoxColumn,
            this.fechaNacimientoDataGridViewTextBoxColumn,
            this.idPaisNacionalidadDataGridViewTextBoxColumn,
            this.idEstadoCivilDataGridViewTextBoxColumn,
            this.nombrePadreDataGridViewTextBoxColumn,
            this.nombreMadreDataGridViewTextBoxColumn,
            this.domicilioDataGridViewTextBoxColumn,
            this.telefonoDataGridViewTextBoxColumn,
            this.estaturaDataGridViewTextBoxColumn,
            this.idColorCabelloDataGridViewTextBoxColumn,
            this.idColorOjosDataGridViewTextBoxColumn,
            this.idUbigeoNacimientoDataGridViewTextBoxColumn,
            this.idUbigeoDomicilioDataGridViewTextBoxColumn,
            this.fisionomiaAntDataGridViewTextBoxColumn,
            this.deudaDataGridViewTextBoxColumn,
            this.idPersonaDataGridViewTextBoxColumn,
            this.observacionesDataGridViewTextBoxColumn,
            this.activoDataGridViewCheckBoxColumn,
            this.idProfesionDataGridViewTextBoxColumn,
            this.idCalidadDataGridViewTextBoxColumn,
            this.idPaisNacimientoDataGridViewTextBoxColumn,
            this.idPaisResidenciaDataGridViewTextBoxColumn,
            this.codAnteriorDataGridViewTextBoxColumn,
            this.idDocViajeDataGridViewTextBoxColumn,
            this.numDocViajeDataGridViewTextBoxColumn,
            this.idDocIdentidadDataGridViewTextBoxColumn,
            this.numDocIdentidadDataGridViewTextBoxColumn,
            this.descripcionSexoDataGridViewTextBoxColumn,
            this.fotoDataGridViewImageColumn,
            this.firmaDataGridViewImageColumn,
            this.huellaDataGridViewImageColumn,
            this.permanenciaDataGridViewTextBoxColumn,
            this.ultimoIngresoDataGridViewTextBoxColumn,
            this.enElPaisDataGridViewTextBoxColumn,
            this.ultimoPasaporteDataGridViewTextBoxColumn,
            this.pasaporteDataGridViewTextBoxColumn,
            this.nomapeDataGridViewTextBoxColumn,
            this.nombreCalMigratoriaDataGridViewTextBoxColumn});
            this.dataGridView1.DataSource = this.PersonasbindingSource1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(143, 7);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Size = new System.Drawing.Size(659, 293);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // ConsOblevan
            // 
            this.ConsOblevan.DataPropertyName = "ConsOblevan";
            this.ConsOblevan.HeaderText = "Oblevan";
            this.ConsOblevan.Name = "ConsOblevan";
            this.ConsOblevan.ReadOnly = true;
            this.ConsOblevan.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ConsOblevan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ConsOblevan.Width = 30;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView2.AutoGenerateColumns = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pasNumeroDataGridViewTextBoxColumn,
            this.estadoActualDataGridViewTextBoxColumn,
            this.fechaExpiracionDataGridViewTextBoxColumn,
            this.fechaRevalidacionDataGridViewTextBoxColumn,
            this.fechaAnulacionDataGridViewTextBoxColumn,
            this.sexoDataGridViewTextBoxColumn1,
            this.nombreDataGridViewTextBoxColumn1,
            this.maternoDataGridViewTextBoxColumn,
            this.paternoDataGridViewTextBoxColumn,
            this.numeroTramiteDataGridViewTextBoxColumn,
            this.fechaNacimientoDataGridViewTextBoxColumn1,
            this.idPaisNacimientoDataGridViewTextBoxColumn1,
            this.consularDataGridViewCheckBoxColumn,
            this.colectivoDataGridViewCheckBoxColumn,
            this.fallaControlDataGridViewCheckBoxColumn,
            this.estadoDataGridViewTextBoxColumn,
            this.fechaHoraRegDataGridViewTextBoxColumn,
            this.estadoActualDescDataGridViewTextBoxColumn,
            this.vencidoDataGridViewCheckBoxColumn,
            this.idDocumentoDataGridViewTextBoxColumn1,
            this.manualDataGridViewCheckBoxColumn,
            this.tipoControlDataGridViewTextBoxColumn,
            this.observacionesDataGridViewTextBoxColumn1,
            this.intentosOCRBDataGridViewTextBoxColumn,
            this.numeroDocumentoDataGridViewTextBoxColumn,
            this.descripcionSexoDataGridViewTextBoxColumn1,
            this.idUbigeoNacimientoDataGridViewTextBoxColumn1,
            this.idDependenciaDataGridViewTextBoxColumn,
            this.fechaTramiteDataGridViewTextBoxColumn,
            this.idDepEmisionDataGridViewTextBoxColumn,
            this.idDepRevalidacionDataGridViewTextBoxColumn,
            this.idDepAnulacionDataGridViewTextBoxColumn,
            this.tramiteEmiDataGridViewTextBoxColumn,
            this.tramiteRevDataGridViewTextBoxColumn,
            this.tramiteAnuDataGridViewTextBoxColumn,
            this.idMotAnulacionDataGridViewTextBoxColumn,
            this.tramitePasDataGridViewTextBoxColumn,
            this.nombresDataGridViewTextBoxColumn,
            this.fechaEntregaDataGridViewTextBoxColumn,
            this.peruanoDataGridViewTextBoxColumn,
            this.pERSLLAVEDataGridViewTextBoxColumn,
            this.idPersonaDataGridViewTextBoxColumn1,
            this.oCRB1DataGridViewTextBoxColumn,
            this.oCRB2DataGridViewTextBoxColumn,
            this.origenMigracionDataGridViewTextBoxColumn});
            this.dataGridView2.DataSource = this.PasaportebindingSource1;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView2.Location = new System.Drawing.Point(143, 306);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView2.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.dataGridView2.Size = new System.Drawing.Size(659, 187);
            this.dataGridView2.TabIndex = 1;
            // 
            // ctlFoto
            // 
            this.ctlFoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctlFoto.BackColor = System.Drawing.Color.White;
            this.ctlFoto.Location = new System.Drawing.Point(3, 3);
            this.ctlFoto.Name = "ctlFoto";
            this.ctlFoto.Size = new System.Drawing.Size(131, 178);
            this.ctlFoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctlFoto.TabIndex = 2;
            this.ctlFoto.TabStop = false;
            // 
            // lblApellidoPaterno
            // 
            this.lblApellidoPaterno.AutoSize = true;
            this.lblApellidoPaterno.BackColor = System.Drawing.Color.White;
            this.lblApellidoPaterno.ForeColor = System.Drawing.Color.Black;
            this.lblApellidoPaterno.Location = new System.Drawing.Point(4, 7);
            this.lblApellidoPaterno.Name = "lblApellidoPaterno";
            this.lblApellidoPaterno.Size = new System.Drawing.Size(47, 13);
            this.lblApellidoPaterno.TabIndex = 9;
            this.lblApellidoPaterno.Text = "&Paterno:";
            // 
            // lblApellidoMaterno
            // 
            this.lblApellidoMaterno.AutoSize = true;
            this.lblApellidoMaterno.BackColor = System.Drawing.Color.White;
            this.lblApellidoMaterno.Location = new System.Drawing.Point(4, 50);
            this.lblApellidoMaterno.Name = "lblApellidoMaterno";
            this.lblApellidoMaterno.Size = new System.Drawing.Size(49, 13);
            this.lblApellidoMaterno.TabIndex = 11;
            this.lblApellidoMaterno.Text = "&Materno:";
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.BackColor = System.Drawing.Color.White;
            this.lblNombre.Location = new System.Drawing.Point(4, 92);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(52, 13);
            this.lblNombre.TabIndex = 13;
            this.lblNombre.Text = "&Nombres:";
            // 
            // cmdBuscarNombres
            // 
            this.cmdBuscarNombres.Location = new System.Drawing.Point(4, 141);
            this.cmdBuscarNombres.Name = "cmdBuscarNombres";
            this.cmdBuscarNombres.Size = new System.Drawing.Size(76, 23);
            this.cmdBuscarNombres.TabIndex = 15;
            this.cmdBuscarNombres.Text = "&Buscar";
            this.cmdBuscarNombres.UseVisualStyleBackColor = true;
            this.cmdBuscarNombres.Click += new System.EventHandler(this.cmdBuscarNombres_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.ctlNombre);
            this.panel2.Controls.Add(this.lblApellidoPaterno);
            this.panel2.Controls.Add(this.cmdBuscarNombres);
            this.panel2.Controls.Add(this.ctlApellidoPaterno);
            this.panel2.Controls.Add(this.lblNombre);
            this.panel2.Controls.Add(this.lblApellidoMaterno);
            this.panel2.Controls.Add(this.ctlApellidoMaterno);
            this.panel2.Location = new System.Drawing.Point(2, 26);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(138, 170);
            this.panel2.TabIndex = 16;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // lblpadre
            // 
            this.lblpadre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblpadre.AutoSize = true;
            this.lblpadre.BackColor = System.Drawing.Color.White;
            this.lblpadre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblpadre.ForeColor = System.Drawing.Color.Blue;
            this.lblpadre.Location = new System.Drawing.Point(5, 392);
            this.lblpadre.Name = "lblpadre";
            this.lblpadre.Size = new System.Drawing.Size(44, 13);
            this.lblpadre.TabIndex = 17;
            this.lblpadre.Text = "Padre:";
            // 
            // lblmadre
            // 
            this.lblmadre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblmadre.AutoSize = true;
            this.lblmadre.BackColor = System.Drawing.Color.White;
            this.lblmadre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblmadre.ForeColor = System.Drawing.Color.Blue;
            this.lblmadre.Location = new System.Drawing.Point(5, 413);
            this.lblmadre.Name = "lblmadre";
            this.lblmadre.Size = new System.Drawing.Size(46, 13);
            this.lblmadre.TabIndex = 18;
            this.lblmadre.Text = "Madre:";
            // 
            // ctlAproximadoDocumento
            // 
            this.ctlAproximadoDocumento.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ctlAproximadoDocumento.Location = new System.Drawing.Point(1410, -52);
            this.ctlAproximadoDocumento.Name = "ctlAproximadoDocumento";
            this.ctlAproximadoDocumento.Size = new System.Drawing.Size(81, 17);
            this.ctlAproximadoDocumento.TabIndex = 19;
            this.ctlAproximadoDocumento.TabStop = false;
            this.ctlAproximadoDocumento.Text = "HTRTHTRHTRHTHTHTHTHTHTHTRHTRHYUTYUTYTYUTYUTYUTYRTHTR";
            this.ctlAproximadoDocumento.UseVisualStyleBackColor = true;
            this.ctlAproximadoDocumento.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.Maroon;
            this.panel1.Controls.Add(this.ctlFoto);
            this.panel1.Location = new System.Drawing.Point(4, 204);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(136, 185);
            this.panel1.TabIndex = 19;
            // 
            // chkaproxima
            // 
            this.chkaproxima.Checked = true;
            this.chkaproxima.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkaproxima.ForeColor = System.Drawing.Color.Red;
            this.chkaproxima.Location = new System.Drawing.Point(5, 2);
            this.chkaproxima.Name = "chkaproxima";
            this.chkaproxima.Size = new System.Drawing.Size(104, 24);
            this.chkaproxima.TabIndex = 20;
            this.chkaproxima.Text = "Aproximado";
            this.chkaproxima.UseVisualStyleBackColor = true;
            // 
            // cmdunir
            // 
            this.cmdunir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdunir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.cmdunir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdunir.ForeColor = System.Drawing.Color.Blue;
            this.cmdunir.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.BUSCAR;
            this.cmdunir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdunir.Location = new System.Drawing.Point(3, 3);
            this.cmdunir.Name = "cmdunir";
            this.cmdunir.Size = new System.Drawing.Size(129, 55);
            this.cmdunir.TabIndex = 21;
            this.cmdunir.Text = "UNIR PERSONAS";
            this.cmdunir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdunir.UseVisualStyleBackColor = false;
            this.cmdunir.Click += new System.EventHandler(this.cmdunir_Click);
            // 
            // pasNumeroDataGridViewTextBoxColumn
            // 
            this.pasNumeroDataGridViewTextBoxColumn.DataPropertyName = "PasNumero";
            this.pasNumeroDataGridViewTextBoxColumn.HeaderText = "Pasaporte";
            this.pasNumeroDataGridViewTextBoxColumn.Name = "pasNumeroDataGridViewTextBoxColumn";
            this.pasNumeroDataGridViewTextBoxColumn.ReadOnly = true;
            this.pasNumeroDataGridViewTextBoxColumn.Width = 80;
            // 
            // estadoActualDataGridViewTextBoxColumn
            // 
            this.estadoActualDataGridViewTextBoxColumn.DataPropertyName = "EstadoActual";
            this.estadoActualDataGridViewTextBoxColumn.HeaderText = "E";
            this.estadoActualDataGridViewTextBoxColumn.Name = "estadoActualDataGridViewTextBoxColumn";
            this.estadoActualDataGridViewTextBoxColumn.ReadOnly = true;
            this.estadoActualDataGridViewTextBoxColumn.Width = 20;
            // 
            // fechaExpiracionDataGridViewTextBoxColumn
            // 
            this.fechaExpiracionDataGridViewTextBoxColumn.DataPropertyName = "FechaExpiracion";
            this.fechaExpiracionDataGridViewTextBoxColumn.HeaderText = "Vence";
            this.fechaExpiracionDataGridViewTextBoxColumn.Name = "fechaExpiracionDataGridViewTextBoxColumn";
            this.fechaExpiracionDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaExpiracionDataGridViewTextBoxColumn.Width = 50;
            // 
            // fechaRevalidacionDataGridViewTextBoxColumn
            // 
            this.fechaRevalidacionDataGridViewTextBoxColumn.DataPropertyName = "FechaRevalidacion";
            this.fechaRevalidacionDataGridViewTextBoxColumn.HeaderText = "F.Revalidac";
            this.fechaRevalidacionDataGridViewTextBoxColumn.Name = "fechaRevalidacionDataGridViewTextBoxColumn";
            this.fechaRevalidacionDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaRevalidacionDataGridViewTextBoxColumn.Width = 80;
            // 
            // fechaAnulacionDataGridViewTextBoxColumn
            // 
            this.fechaAnulacionDataGridViewTextBoxColumn.DataPropertyName = "FechaAnulacion";
            this.fechaAnulacionDataGridViewTextBoxColumn.HeaderText = "FechaAnulacion";
            this.fechaAnulacionDataGridViewTextBoxColumn.Name = "fechaAnulacionDataGridViewTextBoxColumn";
            this.fechaAnulacionDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaAnulacionDataGridViewTextBoxColumn.Width = 80;
            // 
            // sexoDataGridViewTextBoxColumn1
            // 
            this.sexoDataGridViewTextBoxColumn1.DataPropertyName = "Sexo";
            this.sexoDataGridViewTextBoxColumn1.HeaderText = "Sexo";
            this.sexoDataGridViewTextBoxColumn1.Name = "sexoDataGridViewTextBoxColumn1";
            this.sexoDataGridViewTextBoxColumn1.ReadOnly = true;
            this.sexoDataGridViewTextBoxColumn1.Width = 20;
            // 
            // nombreDataGridViewTextBoxColumn1
            // 
            this.nombreDataGridViewTextBoxColumn1.DataPropertyName = "Nombre";
            this.nombreDataGridViewTextBoxColumn1.HeaderText = "Nombre";
            this.nombreDataGridViewTextBoxColumn1.Name = "nombreDataGridViewTextBoxColumn1";
            this.nombreDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // maternoDataGridViewTextBoxColumn
            // 
            this.maternoDataGridViewTextBoxColumn.DataPropertyName = "Materno";
            this.maternoDataGridViewTextBoxColumn.HeaderText = "Materno";
            this.maternoDataGridViewTextBoxColumn.Name = "maternoDataGridViewTextBoxColumn";
            this.maternoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // paternoDataGridViewTextBoxColumn
            // 
            this.paternoDataGridViewTextBoxColumn.DataPropertyName = "Paterno";
            this.paternoDataGridViewTextBoxColumn.HeaderText = "Paterno";
            this.paternoDataGridViewTextBoxColumn.Name = "paternoDataGridViewTextBoxColumn";
            this.paternoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // numeroTramiteDataGridViewTextBoxColumn
            // 
            this.numeroTramiteDataGridViewTextBoxColumn.DataPropertyName = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn.HeaderText = "Expediente";
            this.numeroTramiteDataGridViewTextBoxColumn.Name = "numeroTramiteDataGridViewTextBoxColumn";
            this.numeroTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fechaNacimientoDataGridViewTextBoxColumn1
            // 
            this.fechaNacimientoDataGridViewTextBoxColumn1.DataPropertyName = "FechaNacimiento";
            this.fechaNacimientoDataGridViewTextBoxColumn1.HeaderText = "F.Nacimiento";
            this.fechaNacimientoDataGridViewTextBoxColumn1.Name = "fechaNacimientoDataGridViewTextBoxColumn1";
            this.fechaNacimientoDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // idPaisNacimientoDataGridViewTextBoxColumn1
            // 
            this.idPaisNacimientoDataGridViewTextBoxColumn1.DataPropertyName = "IdPaisNacimiento";
            this.idPaisNacimientoDataGridViewTextBoxColumn1.HeaderText = "Pais.Nac";
            this.idPaisNacimientoDataGridViewTextBoxColumn1.Name = "idPaisNacimientoDataGridViewTextBoxColumn1";
            this.idPaisNacimientoDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // consularDataGridViewCheckBoxColumn
            // 
            this.consularDataGridViewCheckBoxColumn.DataPropertyName = "Consular";
            this.consularDataGridViewCheckBoxColumn.HeaderText = "Consular";
            this.consularDataGridViewCheckBoxColumn.Name = "consularDataGridViewCheckBoxColumn";
            this.consularDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // colectivoDataGridViewCheckBoxColumn
            // 
            this.colectivoDataGridViewCheckBoxColumn.DataPropertyName = "Colectivo";
            this.colectivoDataGridViewCheckBoxColumn.HeaderText = "Colectivo";
            this.colectivoDataGridViewCheckBoxColumn.Name = "colectivoDataGridViewCheckBoxColumn";
            this.colectivoDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // fallaControlDataGridViewCheckBoxColumn
            // 
            this.fallaControlDataGridViewCheckBoxColumn.DataPropertyName = "FallaControl";
            this.fallaControlDataGridViewCheckBoxColumn.HeaderText = "FallaControl";
            this.fallaControlDataGridViewCheckBoxColumn.Name = "fallaControlDataGridViewCheckBoxColumn";
            this.fallaControlDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // estadoDataGridViewTextBoxColumn
            // 
            this.estadoDataGridViewTextBoxColumn.DataPropertyName = "Estado";
            this.estadoDataGridViewTextBoxColumn.HeaderText = "Estado";
            this.estadoDataGridViewTextBoxColumn.Name = "estadoDataGridViewTextBoxColumn";
            this.estadoDataGridViewTextBoxColumn.ReadOnly = true;
            this.estadoDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaHoraRegDataGridViewTextBoxColumn
            // 
            this.fechaHoraRegDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraReg";
            this.fechaHoraRegDataGridViewTextBoxColumn.HeaderText = "FechaHoraReg";
            this.fechaHoraRegDataGridViewTextBoxColumn.Name = "fechaHoraRegDataGridViewTextBoxColumn";
            this.fechaHoraRegDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaHoraRegDataGridViewTextBoxColumn.Visible = false;
            // 
            // estadoActualDescDataGridViewTextBoxColumn
            // 
            this.estadoActualDescDataGridViewTextBoxColumn.DataPropertyName = "EstadoActualDesc";
            this.estadoActualDescDataGridViewTextBoxColumn.HeaderText = "EstadoActualDesc";
            this.estadoActualDescDataGridViewTextBoxColumn.Name = "estadoActualDescDataGridViewTextBoxColumn";
            this.estadoActualDescDataGridViewTextBoxColumn.ReadOnly = true;
            this.estadoActualDescDataGridViewTextBoxColumn.Visible = false;
            // 
            // vencidoDataGridViewCheckBoxColumn
            // 
            this.vencidoDataGridViewCheckBoxColumn.DataPropertyName = "Vencido";
            this.vencidoDataGridViewCheckBoxColumn.HeaderText = "Vencido";
            this.vencidoDataGridViewCheckBoxColumn.Name = "vencidoDataGridViewCheckBoxColumn";
            this.vencidoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.vencidoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // idDocumentoDataGridViewTextBoxColumn1
            // 
            this.idDocumentoDataGridViewTextBoxColumn1.DataPropertyName = "IdDocumento";
            this.idDocumentoDataGridViewTextBoxColumn1.HeaderText = "Doc";
            this.idDocumentoDataGridViewTextBoxColumn1.Name = "idDocumentoDataGridViewTextBoxColumn1";
            this.idDocumentoDataGridViewTextBoxColumn1.ReadOnly = true;
            this.idDocumentoDataGridViewTextBoxColumn1.Visible = false;
            // 
            // manualDataGridViewCheckBoxColumn
            // 
            this.manualDataGridViewCheckBoxColumn.DataPropertyName = "Manual";
            this.manualDataGridViewCheckBoxColumn.HeaderText = "Manual";
            this.manualDataGridViewCheckBoxColumn.Name = "manualDataGridViewCheckBoxColumn";
            this.manualDataGridViewCheckBoxColumn.ReadOnly = true;
            this.manualDataGridViewCheckBoxColumn.Visible = false;
            // 
            // tipoControlDataGridViewTextBoxColumn
            // 
            this.tipoControlDataGridViewTextBoxColumn.DataPropertyName = "TipoControl";
            this.tipoControlDataGridViewTextBoxColumn.HeaderText = "TipoControl";
            this.tipoControlDataGridViewTextBoxColumn.Name = "tipoControlDataGridViewTextBoxColumn";
            this.tipoControlDataGridViewTextBoxColumn.ReadOnly = true;
            this.tipoControlDataGridViewTextBoxColumn.Visible = false;
            // 
            // observacionesDataGridViewTextBoxColumn1
            // 
            this.observacionesDataGridViewTextBoxColumn1.DataPropertyName = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn1.HeaderText = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn1.Name = "observacionesDataGridViewTextBoxColumn1";
            this.observacionesDataGridViewTextBoxColumn1.ReadOnly = true;
            this.observacionesDataGridViewTextBoxColumn1.Visible = false;
            // 
            // intentosOCRBDataGridViewTextBoxColumn
            // 
            this.intentosOCRBDataGridViewTextBoxColumn.DataPropertyName = "IntentosOCRB";
            this.intentosOCRBDataGridViewTextBoxColumn.HeaderText = "IntentosOCRB";
            this.intentosOCRBDataGridViewTextBoxColumn.Name = "intentosOCRBDataGridViewTextBoxColumn";
            this.intentosOCRBDataGridViewTextBoxColumn.ReadOnly = true;
            this.intentosOCRBDataGridViewTextBoxColumn.Visible = false;
            // 
            // numeroDocumentoDataGridViewTextBoxColumn
            // 
            this.numeroDocumentoDataGridViewTextBoxColumn.DataPropertyName = "NumeroDocumento";
            this.numeroDocumentoDataGridViewTextBoxColumn.HeaderText = "NumeroDocumento";
            this.numeroDocumentoDataGridViewTextBoxColumn.Name = "numeroDocumentoDataGridViewTextBoxColumn";
            this.numeroDocumentoDataGridViewTextBoxColumn.ReadOnly = true;
            this.numeroDocumentoDataGridViewTextBoxColumn.Visible = false;
            // 
            // descripcionSexoDataGridViewTextBoxColumn1
            // 
            this.descripcionSexoDataGridViewTextBoxColumn1.DataPropertyName = "DescripcionSexo";
            this.descripcionSexoDataGridViewTextBoxColumn1.HeaderText = "DescripcionSexo";
            this.descripcionSexoDataGridViewTextBoxColumn1.Name = "descripcionSexoDataGridViewTextBoxColumn1";
            this.descripcionSexoDataGridViewTextBoxColumn1.ReadOnly = true;
            this.descripcionSexoDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idUbigeoNacimientoDataGridViewTextBoxColumn1
            // 
            this.idUbigeoNacimientoDataGridViewTextBoxColumn1.DataPropertyName = "IdUbigeoNacimiento";
            this.idUbigeoNacimientoDataGridViewTextBoxColumn1.HeaderText = "IdUbigeoNacimiento";
            this.idUbigeoNacimientoDataGridViewTextBoxColumn1.Name = "idUbigeoNacimientoDataGridViewTextBoxColumn1";
            this.idUbigeoNacimientoDataGridViewTextBoxColumn1.ReadOnly = true;
            this.idUbigeoNacimientoDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idDependenciaDataGridViewTextBoxColumn
            // 
            this.idDependenciaDataGridViewTextBoxColumn.DataPropertyName = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.HeaderText = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.Name = "idDependenciaDataGridViewTextBoxColumn";
            this.idDependenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDependenciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaTramiteDataGridViewTextBoxColumn
            // 
            this.fechaTramiteDataGridViewTextBoxColumn.DataPropertyName = "FechaTramite";
            this.fechaTramiteDataGridViewTextBoxColumn.HeaderText = "FechaTramite";
            this.fechaTramiteDataGridViewTextBoxColumn.Name = "fechaTramiteDataGridViewTextBoxColumn";
            this.fechaTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDepEmisionDataGridViewTextBoxColumn
            // 
            this.idDepEmisionDataGridViewTextBoxColumn.DataPropertyName = "IdDepEmision";
            this.idDepEmisionDataGridViewTextBoxColumn.HeaderText = "IdDepEmision";
            this.idDepEmisionDataGridViewTextBoxColumn.Name = "idDepEmisionDataGridViewTextBoxColumn";
            this.idDepEmisionDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDepEmisionDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDepRevalidacionDataGridViewTextBoxColumn
            // 
            this.idDepRevalidacionDataGridViewTextBoxColumn.DataPropertyName = "IdDepRevalidacion";
            this.idDepRevalidacionDataGridViewTextBoxColumn.HeaderText = "IdDepRevalidacion";
            this.idDepRevalidacionDataGridViewTextBoxColumn.Name = "idDepRevalidacionDataGridViewTextBoxColumn";
            this.idDepRevalidacionDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDepRevalidacionDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDepAnulacionDataGridViewTextBoxColumn
            // 
            this.idDepAnulacionDataGridViewTextBoxColumn.DataPropertyName = "IdDepAnulacion";
            this.idDepAnulacionDataGridViewTextBoxColumn.HeaderText = "IdDepAnulacion";
            this.idDepAnulacionDataGridViewTextBoxColumn.Name = "idDepAnulacionDataGridViewTextBoxColumn";
            this.idDepAnulacionDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDepAnulacionDataGridViewTextBoxColumn.Visible = false;
            // 
            // tramiteEmiDataGridViewTextBoxColumn
            // 
            this.tramiteEmiDataGridViewTextBoxColumn.DataPropertyName = "TramiteEmi";
            this.tramiteEmiDataGridViewTextBoxColumn.HeaderText = "TramiteEmi";
            this.tramiteEmiDataGridViewTextBoxColumn.Name = "tramiteEmiDataGridViewTextBoxColumn";
            this.tramiteEmiDataGridViewTextBoxColumn.ReadOnly = true;
            this.tramiteEmiDataGridViewTextBoxColumn.Visible = false;
            // 
            // tramiteRevDataGridViewTextBoxColumn
            // 
            this.tramiteRevDataGridViewTextBoxColumn.DataPropertyName = "TramiteRev";
            this.tramiteRevDataGridViewTextBoxColumn.HeaderText = "TramiteRev";
            this.tramiteRevDataGridViewTextBoxColumn.Name = "tramiteRevDataGridViewTextBoxColumn";
            this.tramiteRevDataGridViewTextBoxColumn.ReadOnly = true;
            this.tramiteRevDataGridViewTextBoxColumn.Visible = false;
            // 
            // tramiteAnuDataGridViewTextBoxColumn
            // 
            this.tramiteAnuDataGridViewTextBoxColumn.DataPropertyName = "TramiteAnu";
            this.tramiteAnuDataGridViewTextBoxColumn.HeaderText = "TramiteAnu";
            this.tramiteAnuDataGridViewTextBoxColumn.Name = "tramiteAnuDataGridViewTextBoxColumn";
            this.tramiteAnuDataGridViewTextBoxColumn.ReadOnly = true;
            this.tramiteAnuDataGridViewTextBoxColumn.Visible = false;
            // 
            // idMotAnulacionDataGridViewTextBoxColumn
            // 
            this.idMotAnulacionDataGridViewTextBoxColumn.DataPropertyName = "IdMotAnulacion";
            this.idMotAnulacionDataGridViewTextBoxColumn.HeaderText = "IdMotAnulacion";
            this.idMotAnulacionDataGridViewTextBoxColumn.Name = "idMotAnulacionDataGridViewTextBoxColumn";
            this.idMotAnulacionDataGridViewTextBoxColumn.ReadOnly = true;
            this.idMotAnulacionDataGridViewTextBoxColumn.Visible = false;
            // 
            // tramitePasDataGridViewTextBoxColumn
            // 
            this.tramitePasDataGridViewTextBoxColumn.DataPropertyName = "TramitePas";
            this.tramitePasDataGridViewTextBoxColumn.HeaderText = "TramitePas";
            this.tramitePasDataGridViewTextBoxColumn.Name = "tramitePasDataGridViewTextBoxColumn";
            this.tramitePasDataGridViewTextBoxColumn.ReadOnly = true;
            this.tramitePasDataGridViewTextBoxColumn.Visible = false;
            // 
            // nombresDataGridViewTextBoxColumn
            // 
            this.nombresDataGridViewTextBoxColumn.DataPropertyName = "Nombres";
            this.nombresDataGridViewTextBoxColumn.HeaderText = "Nombres";
            this.nombresDataGridViewTextBoxColumn.Name = "nombresDataGridViewTextBoxColumn";
            this.nombresDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombresDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaEntregaDataGridViewTextBoxColumn
            // 
            this.fechaEntregaDataGridViewTextBoxColumn.DataPropertyName = "FechaEntrega";
            this.fechaEntregaDataGridViewTextBoxColumn.HeaderText = "FechaEntrega";
            this.fechaEntregaDataGridViewTextBoxColumn.Name = "fechaEntregaDataGridViewTextBoxColumn";
            this.fechaEntregaDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaEntregaDataGridViewTextBoxColumn.Visible = false;
            // 
            // peruanoDataGridViewTextBoxColumn
            // 
            this.peruanoDataGridViewTextBoxColumn.DataPropertyName = "Peruano";
            this.peruanoDataGridViewTextBoxColumn.HeaderText = "Peruano";
            this.peruanoDataGridViewTextBoxColumn.Name = "peruanoDataGridViewTextBoxColumn";
            this.peruanoDataGridViewTextBoxColumn.ReadOnly = true;
            this.peruanoDataGridViewTextBoxColumn.Visible = false;
            // 
            // pERSLLAVEDataGridViewTextBoxColumn
            // 
            this.pERSLLAVEDataGridViewTextBoxColumn.DataPropertyName = "PERS_LLAVE";
            this.pERSLLAVEDataGridViewTextBoxColumn.HeaderText = "PERS_LLAVE";
            this.pERSLLAVEDataGridViewTextBoxColumn.Name = "pERSLLAVEDataGridViewTextBoxColumn";
            this.pERSLLAVEDataGridViewTextBoxColumn.ReadOnly = true;
            this.pERSLLAVEDataGridViewTextBoxColumn.Visible = false;
            // 
            // idPersonaDataGridViewTextBoxColumn1
            // 
            this.idPersonaDataGridViewTextBoxColumn1.DataPropertyName = "IdPersona";
            this.idPersonaDataGridViewTextBoxColumn1.HeaderText = "IdPersona";
            this.idPersonaDataGridViewTextBoxColumn1.Name = "idPersonaDataGridViewTextBoxColumn1";
            this.idPersonaDataGridViewTextBoxColumn1.ReadOnly = true;
            this.idPersonaDataGridViewTextBoxColumn1.Visible = false;
            // 
            // oCRB1DataGridViewTextBoxColumn
            // 
            this.oCRB1DataGridViewTextBoxColumn.DataPropertyName = "OCRB1";
            this.oCRB1DataGridViewTextBoxColumn.HeaderText = "OCRB1";
            this.oCRB1DataGridViewTextBoxColumn.Name = "oCRB1DataGridViewTextBoxColumn";
            this.oCRB1DataGridViewTextBoxColumn.ReadOnly = true;
            this.oCRB1DataGridViewTextBoxColumn.Visible = false;
            // 
            // oCRB2DataGridViewTextBoxColumn
            // 
            this.oCRB2DataGridViewTextBoxColumn.DataPropertyName = "OCRB2";
            this.oCRB2DataGridViewTextBoxColumn.HeaderText = "OCRB2";
            this.oCRB2DataGridViewTextBoxColumn.Name = "oCRB2DataGridViewTextBoxColumn";
            this.oCRB2DataGridViewTextBoxColumn.ReadOnly = true;
            this.oCRB2DataGridViewTextBoxColumn.Visible = false;
            // 
            // origenMigracionDataGridViewTextBoxColumn
            // 
            this.origenMigracionDataGridViewTextBoxColumn.DataPropertyName = "OrigenMigracion";
            this.origenMigracionDataGridViewTextBoxColumn.HeaderText = "OrigenMigracion";
            this.origenMigracionDataGridViewTextBoxColumn.Name = "origenMigracionDataGridViewTextBoxColumn";
            this.origenMigracionDataGridViewTextBoxColumn.ReadOnly = true;
            this.origenMigracionDataGridViewTextBoxColumn.Visible = false;
            // 
            // PasaportebindingSource1
            // 
            this.PasaportebindingSource1.DataSource = typeof(Torbeto.Sim.Entidad.Pasaporte);
            // 
            // idDocumentoDataGridViewTextBoxColumn
            // 
            this.idDocumentoDataGridViewTextBoxColumn.DataPropertyName = "IdDocumento";
            this.idDocumentoDataGridViewTextBoxColumn.HeaderText = "Documento";
            this.idDocumentoDataGridViewTextBoxColumn.Name = "idDocumentoDataGridViewTextBoxColumn";
            this.idDocumentoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDocumentoDataGridViewTextBoxColumn.Width = 40;
            // 
            // numeroDocDataGridViewTextBoxColumn
            // 
            this.numeroDocDataGridViewTextBoxColumn.DataPropertyName = "NumeroDoc";
            this.numeroDocDataGridViewTextBoxColumn.HeaderText = "Numero";
            this.numeroDocDataGridViewTextBoxColumn.Name = "numeroDocDataGridViewTextBoxColumn";
            this.numeroDocDataGridViewTextBoxColumn.ReadOnly = true;
            this.numeroDocDataGridViewTextBoxColumn.Width = 70;
            // 
            // apellidoPaternoDataGridViewTextBoxColumn
            // 
            this.apellidoPaternoDataGridViewTextBoxColumn.DataPropertyName = "ApellidoPaterno";
            this.apellidoPaternoDataGridViewTextBoxColumn.HeaderText = "Apellido Paterno";
            this.apellidoPaternoDataGridViewTextBoxColumn.Name = "apellidoPaternoDataGridViewTextBoxColumn";
            this.apellidoPaternoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // apellidoMaternoDataGridViewTextBoxColumn
            // 
            this.apellidoMaternoDataGridViewTextBoxColumn.DataPropertyName = "ApellidoMaterno";
            this.apellidoMaternoDataGridViewTextBoxColumn.HeaderText = "Apellido Materno";
            this.apellidoMaternoDataGridViewTextBoxColumn.Name = "apellidoMaternoDataGridViewTextBoxColumn";
            this.apellidoMaternoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nombreDataGridViewTextBoxColumn
            // 
            this.nombreDataGridViewTextBoxColumn.DataPropertyName = "Nombre";
            this.nombreDataGridViewTextBoxColumn.HeaderText = "Nombre";
            this.nombreDataGridViewTextBoxColumn.Name = "nombreDataGridViewTextBoxColumn";
            this.nombreDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sexoDataGridViewTextBoxColumn
            // 
            this.sexoDataGridViewTextBoxColumn.DataPropertyName = "Sexo";
            this.sexoDataGridViewTextBoxColumn.HeaderText = "Sexo";
            this.sexoDataGridViewTextBoxColumn.Name = "sexoDataGridViewTextBoxColumn";
            this.sexoDataGridViewTextBoxColumn.ReadOnly = true;
            this.sexoDataGridViewTextBoxColumn.Width = 30;
            // 
            // fechaNacimientoDataGridViewTextBoxColumn
            // 
            this.fechaNacimientoDataGridViewTextBoxColumn.DataPropertyName = "FechaNacimiento";
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Blue;
            this.fechaNacimientoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.fechaNacimientoDataGridViewTextBoxColumn.HeaderText = "Fec Nacimiento";
            this.fechaNacimientoDataGridViewTextBoxColumn.Name = "fechaNacimientoDataGridViewTextBoxColumn";
            this.fechaNacimientoDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaNacimientoDataGridViewTextBoxColumn.Width = 70;
            // 
            // idPaisNacionalidadDataGridViewTextBoxColumn
            // 
            this.idPaisNacionalidadDataGridViewTextBoxColumn.DataPropertyName = "IdPaisNacionalidad";
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Blue;
            this.idPaisNacionalidadDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.idPaisNacionalidadDataGridViewTextBoxColumn.HeaderText = "Nacionalidad";
            this.idPaisNacionalidadDataGridViewTextBoxColumn.Name = "idPaisNacionalidadDataGridViewTextBoxColumn";
            this.idPaisNacionalidadDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idEstadoCivilDataGridViewTextBoxColumn
            // 
            this.idEstadoCivilDataGridViewTextBoxColumn.DataPropertyName = "IdEstadoCivil";
            this.idEstadoCivilDataGridViewTextBoxColumn.HeaderText = "Estado Civil";
            this.idEstadoCivilDataGridViewTextBoxColumn.Name = "idEstadoCivilDataGridViewTextBoxColumn";
            this.idEstadoCivilDataGridViewTextBoxColumn.ReadOnly = true;
            this.idEstadoCivilDataGridViewTextBoxColumn.Width = 40;
            // 
            // nombrePadreDataGridViewTextBoxColumn
            // 
            this.nombrePadreDataGridViewTextBoxColumn.DataPropertyName = "NombrePadre";
            this.nombrePadreDataGridViewTextBoxColumn.HeaderText = "NombrePadre";
            this.nombrePadreDataGridViewTextBoxColumn.Name = "nombrePadreDataGridViewTextBoxColumn";
            this.nombrePadreDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombrePadreDataGridViewTextBoxColumn.Visible = false;
            // 
            // nombreMadreDataGridViewTextBoxColumn
            // 
            this.nombreMadreDataGridViewTextBoxColumn.DataPropertyName = "NombreMadre";
            this.nombreMadreDataGridViewTextBoxColumn.HeaderText = "NombreMadre";
            this.nombreMadreDataGridViewTextBoxColumn.Name = "nombreMadreDataGridViewTextBoxColumn";
            this.nombreMadreDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreMadreDataGridViewTextBoxColumn.Visible = false;
            // 
            // domicilioDataGridViewTextBoxColumn
            // 
            this.domicilioDataGridViewTextBoxColumn.DataPropertyName = "Domicilio";
            this.domicilioDataGridViewTextBoxColumn.HeaderText = "Domicilio";
            this.domicilioDataGridViewTextBoxColumn.Name = "domicilioDataGridViewTextBoxColumn";
            this.domicilioDataGridViewTextBoxColumn.ReadOnly = true;
            this.domicilioDataGridViewTextBoxColumn.Visible = false;
            // 
            // telefonoDataGridViewTextBoxColumn
            // 
            this.telefonoDataGridViewTextBoxColumn.DataPropertyName = "Telefono";
            this.telefonoDataGridViewTextBoxColumn.HeaderText = "Telefono";
            this.telefonoDataGridViewTextBoxColumn.Name = "telefonoDataGridViewTextBoxColumn";
            this.telefonoDataGridViewTextBoxColumn.ReadOnly = true;
            this.telefonoDataGridViewTextBoxColumn.Visible = false;
            // 
            // estaturaDataGridViewTextBoxColumn
            // 
            this.estaturaDataGridViewTextBoxColumn.DataPropertyName = "Estatura";
            this.estaturaDataGridViewTextBoxColumn.HeaderText = "Estatura";
            this.estaturaDataGridViewTextBoxColumn.Name = "estaturaDataGridViewTextBoxColumn";
            this.estaturaDataGridViewTextBoxColumn.ReadOnly = true;
            this.estaturaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idColorCabelloDataGridViewTextBoxColumn
            // 
            this.idColorCabelloDataGridViewTextBoxColumn.DataPropertyName = "IdColorCabello";
            this.idColorCabelloDataGridViewTextBoxColumn.HeaderText = "IdColorCabello";
            this.idColorCabelloDataGridViewTextBoxColumn.Name = "idColorCabelloDataGridViewTextBoxColumn";
            this.idColorCabelloDataGridViewTextBoxColumn.ReadOnly = true;
            this.idColorCabelloDataGridViewTextBoxColumn.Visible = false;
            // 
            // idColorOjosDataGridViewTextBoxColumn
            // 
            this.idColorOjosDataGridViewTextBoxColumn.DataPropertyName = "IdColorOjos";
            this.idColorOjosDataGridViewTextBoxColumn.HeaderText = "IdColorOjos";
            this.idColorOjosDataGridViewTextBoxColumn.Name = "idColorOjosDataGridViewTextBoxColumn";
            this.idColorOjosDataGridViewTextBoxColumn.ReadOnly = true;
            this.idColorOjosDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUbigeoNacimientoDataGridViewTextBoxColumn
            // 
            this.idUbigeoNacimientoDataGridViewTextBoxColumn.DataPropertyName = "IdUbigeoNacimiento";
            this.idUbigeoNacimientoDataGridViewTextBoxColumn.HeaderText = "IdUbigeoNacimiento";
            this.idUbigeoNacimientoDataGridViewTextBoxColumn.Name = "idUbigeoNacimientoDataGridViewTextBoxColumn";
            this.idUbigeoNacimientoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idUbigeoNacimientoDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUbigeoDomicilioDataGridViewTextBoxColumn
            // 
            this.idUbigeoDomicilioDataGridViewTextBoxColumn.DataPropertyName = "IdUbigeoDomicilio";
            this.idUbigeoDomicilioDataGridViewTextBoxColumn.HeaderText = "IdUbigeoDomicilio";
            this.idUbigeoDomicilioDataGridViewTextBoxColumn.Name = "idUbigeoDomicilioDataGridViewTextBoxColumn";
            this.idUbigeoDomicilioDataGridViewTextBoxColumn.ReadOnly = true;
            this.idUbigeoDomicilioDataGridViewTextBoxColumn.Visible = false;
            // 
            // fisionomiaAntDataGridViewTextBoxColumn
            // 
            this.fisionomiaAntDataGridViewTextBoxColumn.DataPropertyName = "FisionomiaAnt";
            this.fisionomiaAntDataGridViewTextBoxColumn.HeaderText = "FisionomiaAnt";
            this.fisionomiaAntDataGridViewTextBoxColumn.Name = "fisionomiaAntDataGridViewTextBoxColumn";
            this.fisionomiaAntDataGridViewTextBoxColumn.ReadOnly = true;
            this.fisionomiaAntDataGridViewTextBoxColumn.Visible = false;
            // 
            // deudaDataGridViewTextBoxColumn
            // 
            this.deudaDataGridViewTextBoxColumn.DataPropertyName = "deuda";
            this.deudaDataGridViewTextBoxColumn.HeaderText = "deuda";
            this.deudaDataGridViewTextBoxColumn.Name = "deudaDataGridViewTextBoxColumn";
            this.deudaDataGridViewTextBoxColumn.ReadOnly = true;
            this.deudaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idPersonaDataGridViewTextBoxColumn
            // 
            this.idPersonaDataGridViewTextBoxColumn.DataPropertyName = "IdPersona";
            this.idPersonaDataGridViewTextBoxColumn.HeaderText = "IdPersona";
            this.idPersonaDataGridViewTextBoxColumn.Name = "idPersonaDataGridViewTextBoxColumn";
            this.idPersonaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idPersonaDataGridViewTextBoxColumn.Visible = false;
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
            this.activoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // idProfesionDataGridViewTextBoxColumn
            // 
            this.idProfesionDataGridViewTextBoxColumn.DataPropertyName = "IdProfesion";
            this.idProfesionDataGridViewTextBoxColumn.HeaderText = "IdProfesion";
            this.idProfesionDataGridViewTextBoxColumn.Name = "idProfesionDataGridViewTextBoxColumn";
            this.idProfesionDataGridViewTextBoxColumn.ReadOnly = true;
            this.idProfesionDataGridViewTextBoxColumn.Visible = false;
            // 
            // idCalidadDataGridViewTextBoxColumn
            // 
            this.idCalidadDataGridViewTextBoxColumn.DataPropertyName = "IdCalidad";
            this.idCalidadDataGridViewTextBoxColumn.HeaderText = "IdCalidad";
            this.idCalidadDataGridViewTextBoxColumn.Name = "idCalidadDataGridViewTextBoxColumn";
            this.idCalidadDataGridViewTextBoxColumn.ReadOnly = true;
            this.idCalidadDataGridViewTextBoxColumn.Visible = false;
            // 
            // idPaisNacimientoDataGridViewTextBoxColumn
            // 
            this.idPaisNacimientoDataGridViewTextBoxColumn.DataPropertyName = "IdPaisNacimiento";
            this.idPaisNacimientoDataGridViewTextBoxColumn.HeaderText = "IdPaisNacimiento";
            this.idPaisNacimientoDataGridViewTextBoxColumn.Name = "idPaisNacimientoDataGridViewTextBoxColumn";
            this.idPaisNacimientoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idPaisNacimientoDataGridViewTextBoxColumn.Visible = false;
            // 
            // idPaisResidenciaDataGridViewTextBoxColumn
            // 
            this.idPaisResidenciaDataGridViewTextBoxColumn.DataPropertyName = "IdPaisResidencia";
            this.idPaisResidenciaDataGridViewTextBoxColumn.HeaderText = "IdPaisResidencia";
            this.idPaisResidenciaDataGridViewTextBoxColumn.Name = "idPaisResidenciaDataGridViewTextBoxColumn";
            this.idPaisResidenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idPaisResidenciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // codAnteriorDataGridViewTextBoxColumn
            // 
            this.codAnteriorDataGridViewTextBoxColumn.DataPropertyName = "CodAnterior";
            this.codAnteriorDataGridViewTextBoxColumn.HeaderText = "CodAnterior";
            this.codAnteriorDataGridViewTextBoxColumn.Name = "codAnteriorDataGridViewTextBoxColumn";
            this.codAnteriorDataGridViewTextBoxColumn.ReadOnly = true;
            this.codAnteriorDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDocViajeDataGridViewTextBoxColumn
            // 
            this.idDocViajeDataGridViewTextBoxColumn.DataPropertyName = "IdDocViaje";
            this.idDocViajeDataGridViewTextBoxColumn.HeaderText = "IdDocViaje";
            this.idDocViajeDataGridViewTextBoxColumn.Name = "idDocViajeDataGridViewTextBoxColumn";
            this.idDocViajeDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDocViajeDataGridViewTextBoxColumn.Visible = false;
            // 
            // numDocViajeDataGridViewTextBoxColumn
            // 
            this.numDocViajeDataGridViewTextBoxColumn.DataPropertyName = "NumDocViaje";
            this.numDocViajeDataGridViewTextBoxColumn.HeaderText = "NumDocViaje";
            this.numDocViajeDataGridViewTextBoxColumn.Name = "numDocViajeDataGridViewTextBoxColumn";
            this.numDocViajeDataGridViewTextBoxColumn.ReadOnly = true;
            this.numDocViajeDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDocIdentidadDataGridViewTextBoxColumn
            // 
            this.idDocIdentidadDataGridViewTextBoxColumn.DataPropertyName = "IdDocIdentidad";
            this.idDocIdentidadDataGridViewTextBoxColumn.HeaderText = "IdDocIdentidad";
            this.idDocIdentidadDataGridViewTextBoxColumn.Name = "idDocIdentidadDataGridViewTextBoxColumn";
            this.idDocIdentidadDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDocIdentidadDataGridViewTextBoxColumn.Visible = false;
            // 
            // numDocIdentidadDataGridViewTextBoxColumn
            // 
            this.numDocIdentidadDataGridViewTextBoxColumn.DataPropertyName = "NumDocIdentidad";
            this.numDocIdentidadDataGridViewTextBoxColumn.HeaderText = "NumDocIdentidad";
            this.numDocIdentidadDataGridViewTextBoxColumn.Name = "numDocIdentidadDataGridViewTextBoxColumn";
            this.numDocIdentidadDataGridViewTextBoxColumn.ReadOnly = true;
            this.numDocIdentidadDataGridViewTextBoxColumn.Visible = false;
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
            // permanenciaDataGridViewTextBoxColumn
            // 
            this.permanenciaDataGridViewTextBoxColumn.DataPropertyName = "Permanencia";
            this.permanenciaDataGridViewTextBoxColumn.HeaderText = "Permanencia";
            this.permanenciaDataGridViewTextBoxColumn.Name = "permanenciaDataGridViewTextBoxColumn";
            this.permanenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.permanenciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // ultimoIngresoDataGridViewTextBoxColumn
            // 
            this.ultimoIngresoDataGridViewTextBoxColumn.DataPropertyName = "UltimoIngreso";
            this.ultimoIngresoDataGridViewTextBoxColumn.HeaderText = "UltimoIngreso";
            this.ultimoIngresoDataGridViewTextBoxColumn.Name = "ultimoIngresoDataGridViewTextBoxColumn";
            this.ultimoIngresoDataGridViewTextBoxColumn.ReadOnly = true;
            this.ultimoIngresoDataGridViewTextBoxColumn.Visible = false;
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
            // pasaporteDataGridViewTextBoxColumn
            // 
            this.pasaporteDataGridViewTextBoxColumn.DataPropertyName = "Pasaporte";
            this.pasaporteDataGridViewTextBoxColumn.HeaderText = "Pasaporte";
            this.pasaporteDataGridViewTextBoxColumn.Name = "pasaporteDataGridViewTextBoxColumn";
            this.pasaporteDataGridViewTextBoxColumn.ReadOnly = true;
            this.pasaporteDataGridViewTextBoxColumn.Visible = false;
            // 
            // nomapeDataGridViewTextBoxColumn
            // 
            this.nomapeDataGridViewTextBoxColumn.DataPropertyName = "nomape";
            this.nomapeDataGridViewTextBoxColumn.HeaderText = "nomape";
            this.nomapeDataGridViewTextBoxColumn.Name = "nomapeDataGridViewTextBoxColumn";
            this.nomapeDataGridViewTextBoxColumn.ReadOnly = true;
            this.nomapeDataGridViewTextBoxColumn.Visible = false;
            // 
            // nombreCalMigratoriaDataGridViewTextBoxColumn
            // 
            this.nombreCalMigratoriaDataGridViewTextBoxColumn.DataPropertyName = "nombreCalMigratoria";
            this.nombreCalMigratoriaDataGridViewTextBoxColumn.HeaderText = "nombreCalMigratoria";
            this.nombreCalMigratoriaDataGridViewTextBoxColumn.Name = "nombreCalMigratoriaDataGridViewTextBoxColumn";
            this.nombreCalMigratoriaDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreCalMigratoriaDataGridViewTextBoxColumn.Visible = false;
            // 
            // PersonasbindingSource1
            // 
            this.PersonasbindingSource1.DataSource = typeof(Torbeto.Sim.Entidad.Peruano);
            // 
            // ctlNombre
            // 
            this.ctlNombre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlNombre.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNombre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNombre.Comment = "";
            this.ctlNombre.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNombre.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNombre.Location = new System.Drawing.Point(4, 111);
            this.ctlNombre.MaxLength = 40;
            this.ctlNombre.Name = "ctlNombre";
            this.ctlNombre.Size = new System.Drawing.Size(128, 20);
            this.ctlNombre.TabIndex = 14;
            this.ctlNombre.TipoContenido = TipoContenidoEmum.OCRBIngresoSinNumeros;
            // 
            // ctlApellidoPaterno
            // 
            this.ctlApellidoPaterno.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlApellidoPaterno.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlApellidoPaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlApellidoPaterno.Comment = "";
            this.ctlApellidoPaterno.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlApellidoPaterno.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlApellidoPaterno.Location = new System.Drawing.Point(4, 26);
            this.ctlApellidoPaterno.MaxLength = 40;
            this.ctlApellidoPaterno.Name = "ctlApellidoPaterno";
            this.ctlApellidoPaterno.Size = new System.Drawing.Size(127, 20);
            this.ctlApellidoPaterno.TabIndex = 10;
            this.ctlApellidoPaterno.TipoContenido = TipoContenidoEmum.OCRBIngresoSinNumeros;
            // 
            // ctlApellidoMaterno
            // 
            this.ctlApellidoMaterno.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlApellidoMaterno.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlApellidoMaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlApellidoMaterno.Comment = "";
            this.ctlApellidoMaterno.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlApellidoMaterno.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlApellidoMaterno.Location = new System.Drawing.Point(4, 69);
            this.ctlApellidoMaterno.MaxLength = 40;
            this.ctlApellidoMaterno.Name = "ctlApellidoMaterno";
            this.ctlApellidoMaterno.Size = new System.Drawing.Size(128, 20);
            this.ctlApellidoMaterno.TabIndex = 12;
            this.ctlApellidoMaterno.TipoContenido = TipoContenidoEmum.OCRBIngresoSinNumeros;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel3.BackColor = System.Drawing.Color.Blue;
            this.panel3.Controls.Add(this.cmdunir);
            this.panel3.Location = new System.Drawing.Point(4, 430);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(135, 61);
            this.panel3.TabIndex = 22;
            // 
            // FrmPersonasCoincidencias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 497);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.chkaproxima);
            this.Controls.Add(this.ctlAproximadoDocumento);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblmadre);
            this.Controls.Add(this.lblpadre);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.dataGridView1);
            this.Name = "FrmPersonasCoincidencias";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Personas Coincidentes";
            this.Load += new System.EventHandler(this.FrmPersonasCoincidencias_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlFoto)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PasaportebindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonasbindingSource1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.BindingSource PersonasbindingSource1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn reniecvalidoDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource PasaportebindingSource1;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.PictureBox ctlFoto;
        private System.Windows.Forms.Label lblApellidoPaterno;
        public Texto ctlApellidoPaterno;
        private System.Windows.Forms.Label lblApellidoMaterno;
        public Texto ctlApellidoMaterno;
        private System.Windows.Forms.Label lblNombre;
        public Texto ctlNombre;
        private System.Windows.Forms.Button cmdBuscarNombres;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblpadre;
        private System.Windows.Forms.Label lblmadre;
        private System.Windows.Forms.CheckBox ctlAproximadoDocumento;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkaproxima;
        private System.Windows.Forms.DataGridViewTextBoxColumn pasNumeroDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn estadoActualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaExpiracionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaRevalidacionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaAnulacionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sexoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn maternoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn paternoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaNacimientoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idPaisNacimientoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn consularDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colectivoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn fallaControlDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn estadoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaHoraRegDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn estadoActualDescDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn vencidoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDocumentoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn manualDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tipoControlDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn observacionesDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn intentosOCRBDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroDocumentoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descripcionSexoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUbigeoNacimientoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDepEmisionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDepRevalidacionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDepAnulacionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tramiteEmiDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tramiteRevDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tramiteAnuDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idMotAnulacionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tramitePasDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombresDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaEntregaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn peruanoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pERSLLAVEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idPersonaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn oCRB1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn oCRB2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn origenMigracionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ConsOblevan;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDocumentoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroDocDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn apellidoPaternoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn apellidoMaternoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sexoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaNacimientoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idPaisNacionalidadDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idEstadoCivilDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombrePadreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreMadreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn domicilioDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn telefonoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn estaturaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColorCabelloDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColorOjosDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUbigeoNacimientoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUbigeoDomicilioDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fisionomiaAntDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn deudaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idPersonaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn observacionesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idProfesionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idCalidadDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idPaisNacimientoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idPaisResidenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codAnteriorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDocViajeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numDocViajeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDocIdentidadDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numDocIdentidadDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descripcionSexoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn fotoDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewImageColumn firmaDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewImageColumn huellaDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn permanenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ultimoIngresoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn enElPaisDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ultimoPasaporteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pasaporteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nomapeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreCalMigratoriaDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button cmdunir;
        private System.Windows.Forms.Panel panel3;
    }
}
