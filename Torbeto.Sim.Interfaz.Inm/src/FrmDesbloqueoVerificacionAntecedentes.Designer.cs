using Torbeto.Sim.Interfaz.Comun;
namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmDesbloqueoVerificacionAntecedentes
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
            this.label2 = new System.Windows.Forms.Label();
            this.dpFecIncial = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dpFecFinal = new System.Windows.Forms.DateTimePicker();
            this.btnBuscarTramiteFecha = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.dgwTramitesConsultados = new System.Windows.Forms.DataGridView();
            this.DFechaSubsa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DFechaSubsaLim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DFechaProgram = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnRepresentante = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.lblFechaconsulta = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmdVerDetalleConsulta = new System.Windows.Forms.Button();
            this.lblNumeroTramite = new System.Windows.Forms.Label();
            this.lblNombres = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblSegundoApellido = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblNacionalidad = new System.Windows.Forms.Label();
            this.lblPrimerApellido = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.dgwDetalleAntecedentes = new System.Windows.Forms.DataGridView();
            this.sTipoRequisito = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaConsulta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroFolio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdObservar = new System.Windows.Forms.Button();
            this.cmdNegativo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtObservaciones = new System.Windows.Forms.TextBox();
            this.cmdPositivo = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.btnBuscarExpedinte = new System.Windows.Forms.Button();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.ctlDependencia = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.ctlCodDependencia = new global::Torbeto.Sim.Interfaz.Comun.Texto();
            ((System.ComponentModel.ISupportInitialize)(this.dgwTramitesConsultados)).BeginInit();
            this.pnRepresentante.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDetalleAntecedentes)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 15);
            this.label2.TabIndex = 91;
            this.label2.Text = "Desde :";
            // 
            // dpFecIncial
            // 
            this.dpFecIncial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dpFecIncial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dpFecIncial.Location = new System.Drawing.Point(62, 5);
            this.dpFecIncial.Name = "dpFecIncial";
            this.dpFecIncial.Size = new System.Drawing.Size(95, 21);
            this.dpFecIncial.TabIndex = 92;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(16, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 15);
            this.label3.TabIndex = 93;
            this.label3.Text = "Hasta :";
            // 
            // dpFecFinal
            // 
            this.dpFecFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dpFecFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dpFecFinal.Location = new System.Drawing.Point(62, 26);
            this.dpFecFinal.Name = "dpFecFinal";
            this.dpFecFinal.Size = new System.Drawing.Size(95, 21);
            this.dpFecFinal.TabIndex = 94;
            // 
            // btnBuscarTramiteFecha
            // 
            this.btnBuscarTramiteFecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuscarTramiteFecha.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.btnBuscarTramiteFecha.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscarTramiteFecha.Location = new System.Drawing.Point(156, 5);
            this.btnBuscarTramiteFecha.Name = "btnBuscarTramiteFecha";
            this.btnBuscarTramiteFecha.Size = new System.Drawing.Size(67, 43);
            this.btnBuscarTramiteFecha.TabIndex = 95;
            this.btnBuscarTramiteFecha.Text = "Buscar\r\n Trámite";
            this.btnBuscarTramiteFecha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscarTramiteFecha.UseVisualStyleBackColor = true;
            this.btnBuscarTramiteFecha.Click += new System.EventHandler(this.btnBuscarTramiteFecha_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.LightSlateGray;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(12, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(372, 18);
            this.label4.TabIndex = 90;
            this.label4.Text = "Trámites consultados";
            // 
            // dgwTramitesConsultados
            // 
            this.dgwTramitesConsultados.AllowUserToAddRows = false;
            this.dgwTramitesConsultados.AllowUserToDeleteRows = false;
            this.dgwTramitesConsultados.AllowUserToResizeRows = false;
            this.dgwTramitesConsultados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgwTramitesConsultados.BackgroundColor = System.Drawing.Color.Moccasin;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwTramitesConsultados.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwTramitesConsultados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwTramitesConsultados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DFechaSubsa,
            this.DFechaSubsaLim,
            this.DFechaProgram});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwTramitesConsultados.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgwTramitesConsultados.Location = new System.Drawing.Point(12, 66);
            this.dgwTramitesConsultados.MultiSelect = false;
            this.dgwTramitesConsultados.Name = "dgwTramitesConsultados";
            this.dgwTramitesConsultados.ReadOnly = true;
            this.dgwTramitesConsultados.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwTramitesConsultados.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgwTramitesConsultados.RowHeadersVisible = false;
            this.dgwTramitesConsultados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwTramitesConsultados.Size = new System.Drawing.Size(372, 383);
            this.dgwTramitesConsultados.TabIndex = 89;
            this.dgwTramitesConsultados.CurrentCellChanged += new System.EventHandler(this.dgwTramitesConsultados_CurrentCellChanged);
            // 
            // DFechaSubsa
            // 
            this.DFechaSubsa.DataPropertyName = "DFechaSubsa";
            this.DFechaSubsa.HeaderText = "Nro Tramite";
            this.DFechaSubsa.Name = "DFechaSubsa";
            this.DFechaSubsa.ReadOnly = true;
            this.DFechaSubsa.Width = 80;
            // 
            // DFechaSubsaLim
            // 
            this.DFechaSubsaLim.DataPropertyName = "DFechaSubsaLim";
            this.DFechaSubsaLim.HeaderText = "Estado Verificación";
            this.DFechaSubsaLim.Name = "DFechaSubsaLim";
            this.DFechaSubsaLim.ReadOnly = true;
            this.DFechaSubsaLim.Width = 113;
            // 
            // DFechaProgram
            // 
            this.DFechaProgram.DataPropertyName = "DFechaProgram";
            this.DFechaProgram.HeaderText = "Etapa";
            this.DFechaProgram.Name = "DFechaProgram";
            this.DFechaProgram.ReadOnly = true;
            this.DFechaProgram.Width = 60;
            // 
            // pnRepresentante
            // 
            this.pnRepresentante.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnRepresentante.Controls.Add(this.label8);
            this.pnRepresentante.Controls.Add(this.lblFechaconsulta);
            this.pnRepresentante.Controls.Add(this.label6);
            this.pnRepresentante.Controls.Add(this.cmdVerDetalleConsulta);
            this.pnRepresentante.Controls.Add(this.lblNumeroTramite);
            this.pnRepresentante.Controls.Add(this.lblNombres);
            this.pnRepresentante.Controls.Add(this.label7);
            this.pnRepresentante.Controls.Add(this.lblSegundoApellido);
            this.pnRepresentante.Controls.Add(this.label5);
            this.pnRepresentante.Controls.Add(this.lblNacionalidad);
            this.pnRepresentante.Controls.Add(this.lblPrimerApellido);
            this.pnRepresentante.Controls.Add(this.label23);
            this.pnRepresentante.Controls.Add(this.label25);
            this.pnRepresentante.Location = new System.Drawing.Point(390, 51);
            this.pnRepresentante.Name = "pnRepresentante";
            this.pnRepresentante.Size = new System.Drawing.Size(518, 136);
            this.pnRepresentante.TabIndex = 99;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(200, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 13);
            this.label8.TabIndex = 104;
            this.label8.Text = "Fecha Consulta:";
            // 
            // lblFechaconsulta
            // 
            this.lblFechaconsulta.AutoSize = true;
            this.lblFechaconsulta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaconsulta.Location = new System.Drawing.Point(290, 4);
            this.lblFechaconsulta.Name = "lblFechaconsulta";
            this.lblFechaconsulta.Size = new System.Drawing.Size(11, 16);
            this.lblFechaconsulta.TabIndex = 103;
            this.lblFechaconsulta.Text = ":";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(37, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 103;
            this.label6.Text = "No Trámite:";
            // 
            // cmdVerDetalleConsulta
            // 
            this.cmdVerDetalleConsulta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdVerDetalleConsulta.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.cmdVerDetalleConsulta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdVerDetalleConsulta.Location = new System.Drawing.Point(419, 88);
            this.cmdVerDetalleConsulta.Name = "cmdVerDetalleConsulta";
            this.cmdVerDetalleConsulta.Size = new System.Drawing.Size(94, 43);
            this.cmdVerDetalleConsulta.TabIndex = 101;
            this.cmdVerDetalleConsulta.Text = "Ver Detalle";
            this.cmdVerDetalleConsulta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdVerDetalleConsulta.UseVisualStyleBackColor = true;
            this.cmdVerDetalleConsulta.Click += new System.EventHandler(this.cmdVerDetalleConsulta_Click);
            // 
            // lblNumeroTramite
            // 
            this.lblNumeroTramite.AutoSize = true;
            this.lblNumeroTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroTramite.Location = new System.Drawing.Point(95, 4);
            this.lblNumeroTramite.Name = "lblNumeroTramite";
            this.lblNumeroTramite.Size = new System.Drawing.Size(11, 16);
            this.lblNumeroTramite.TabIndex = 102;
            this.lblNumeroTramite.Text = ":";
            // 
            // lblNombres
            // 
            this.lblNombres.AutoSize = true;
            this.lblNombres.Location = new System.Drawing.Point(95, 84);
            this.lblNombres.Name = "lblNombres";
            this.lblNombres.Size = new System.Drawing.Size(10, 13);
            this.lblNombres.TabIndex = 24;
            this.lblNombres.Text = ":";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(47, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "Nombres:";
            // 
            // lblSegundoApellido
            // 
            this.lblSegundoApellido.AutoSize = true;
            this.lblSegundoApellido.Location = new System.Drawing.Point(95, 59);
            this.lblSegundoApellido.Name = "lblSegundoApellido";
            this.lblSegundoApellido.Size = new System.Drawing.Size(10, 13);
            this.lblSegundoApellido.TabIndex = 22;
            this.lblSegundoApellido.Text = ":";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Segundo Apellido:";
            // 
            // lblNacionalidad
            // 
            this.lblNacionalidad.AutoSize = true;
            this.lblNacionalidad.Location = new System.Drawing.Point(95, 111);
            this.lblNacionalidad.Name = "lblNacionalidad";
            this.lblNacionalidad.Size = new System.Drawing.Size(10, 13);
            this.lblNacionalidad.TabIndex = 17;
            this.lblNacionalidad.Text = ":";
            // 
            // lblPrimerApellido
            // 
            this.lblPrimerApellido.AutoSize = true;
            this.lblPrimerApellido.Location = new System.Drawing.Point(95, 32);
            this.lblPrimerApellido.Name = "lblPrimerApellido";
            this.lblPrimerApellido.Size = new System.Drawing.Size(10, 13);
            this.lblPrimerApellido.TabIndex = 15;
            this.lblPrimerApellido.Text = ":";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(21, 111);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(78, 13);
            this.label23.TabIndex = 13;
            this.label23.Text = "Nacionalidad : ";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(20, 32);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(79, 13);
            this.label25.TabIndex = 11;
            this.label25.Text = "Primer Apellido:";
            // 
            // dgwDetalleAntecedentes
            // 
            this.dgwDetalleAntecedentes.AllowUserToAddRows = false;
            this.dgwDetalleAntecedentes.AllowUserToDeleteRows = false;
            this.dgwDetalleAntecedentes.AllowUserToResizeRows = false;
            this.dgwDetalleAntecedentes.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwDetalleAntecedentes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgwDetalleAntecedentes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwDetalleAntecedentes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sTipoRequisito,
            this.FechaConsulta,
            this.NumeroFolio});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwDetalleAntecedentes.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgwDetalleAntecedentes.Location = new System.Drawing.Point(387, 191);
            this.dgwDetalleAntecedentes.MultiSelect = false;
            this.dgwDetalleAntecedentes.Name = "dgwDetalleAntecedentes";
            this.dgwDetalleAntecedentes.ReadOnly = true;
            this.dgwDetalleAntecedentes.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwDetalleAntecedentes.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgwDetalleAntecedentes.RowHeadersVisible = false;
            this.dgwDetalleAntecedentes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgwDetalleAntecedentes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwDetalleAntecedentes.Size = new System.Drawing.Size(521, 111);
            this.dgwDetalleAntecedentes.TabIndex = 100;
            // 
            // sTipoRequisito
            // 
            this.sTipoRequisito.HeaderText = "Tipo";
            this.sTipoRequisito.Name = "sTipoRequisito";
            this.sTipoRequisito.ReadOnly = true;
            this.sTipoRequisito.Width = 120;
            // 
            // FechaConsulta
            // 
            this.FechaConsulta.HeaderText = "Fecha de Consulta";
            this.FechaConsulta.Name = "FechaConsulta";
            this.FechaConsulta.ReadOnly = true;
            this.FechaConsulta.Width = 120;
            // 
            // NumeroFolio
            // 
            this.NumeroFolio.HeaderText = "Estado";
            this.NumeroFolio.Name = "NumeroFolio";
            this.NumeroFolio.ReadOnly = true;
            this.NumeroFolio.Width = 120;
            // 
            // cmdObservar
            // 
            this.cmdObservar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.DenegarIcono;
            this.cmdObservar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdObservar.Location = new System.Drawing.Point(762, 375);
            this.cmdObservar.Name = "cmdObservar";
            this.cmdObservar.Size = new System.Drawing.Size(146, 33);
            this.cmdObservar.TabIndex = 101;
            this.cmdObservar.Text = "Verificación Observada";
            this.cmdObservar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdObservar.UseVisualStyleBackColor = true;
            this.cmdObservar.Click += new System.EventHandler(this.cmdObservar_Click);
            // 
            // cmdNegativo
            // 
            this.cmdNegativo.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_acepta;
            this.cmdNegativo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdNegativo.Location = new System.Drawing.Point(762, 335);
            this.cmdNegativo.Name = "cmdNegativo";
            this.cmdNegativo.Size = new System.Drawing.Size(146, 33);
            this.cmdNegativo.TabIndex = 102;
            this.cmdNegativo.Text = "Verificación Negativa";
            this.cmdNegativo.UseVisualStyleBackColor = true;
            this.cmdNegativo.Click += new System.EventHandler(this.cmdAprobar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(390, 316);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(272, 13);
            this.label1.TabIndex = 105;
            this.label1.Text = "Motivo para la aprobación u observación de la consulta:";
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.Location = new System.Drawing.Point(387, 332);
            this.txtObservaciones.MaxLength = 200;
            this.txtObservaciones.Multiline = true;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.Size = new System.Drawing.Size(369, 117);
            this.txtObservaciones.TabIndex = 106;
            // 
            // cmdPositivo
            // 
            this.cmdPositivo.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Cancel;
            this.cmdPositivo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdPositivo.Location = new System.Drawing.Point(762, 415);
            this.cmdPositivo.Name = "cmdPositivo";
            this.cmdPositivo.Size = new System.Drawing.Size(146, 33);
            this.cmdPositivo.TabIndex = 107;
            this.cmdPositivo.Text = "Verificación Positiva";
            this.cmdPositivo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdPositivo.UseVisualStyleBackColor = true;
            this.cmdPositivo.Click += new System.EventHandler(this.cmdPositivo_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(242, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(93, 13);
            this.label18.TabIndex = 110;
            this.label18.Text = "Nº  de Expediente";
            // 
            // btnBuscarExpedinte
            // 
            this.btnBuscarExpedinte.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.btnBuscarExpedinte.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscarExpedinte.Location = new System.Drawing.Point(354, 3);
            this.btnBuscarExpedinte.Name = "btnBuscarExpedinte";
            this.btnBuscarExpedinte.Size = new System.Drawing.Size(90, 44);
            this.btnBuscarExpedinte.TabIndex = 109;
            this.btnBuscarExpedinte.Text = "Buscar por\r\n Nº de Trámite";
            this.btnBuscarExpedinte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscarExpedinte.UseVisualStyleBackColor = true;
            this.btnBuscarExpedinte.Click += new System.EventHandler(this.btnBuscarExpedinte_Click);
            // 
            // txtFiltro
            // 
            this.txtFiltro.BackColor = System.Drawing.Color.White;
            this.txtFiltro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFiltro.Location = new System.Drawing.Point(229, 25);
            this.txtFiltro.MaxLength = 11;
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(122, 20);
            this.txtFiltro.TabIndex = 108;
            // 
            // ctlDependencia
            // 
            this.ctlDependencia.AutoSize = true;
            this.ctlDependencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDependencia.Location = new System.Drawing.Point(633, 8);
            this.ctlDependencia.Name = "ctlDependencia";
            this.ctlDependencia.Size = new System.Drawing.Size(31, 15);
            this.ctlDependencia.TabIndex = 123;
            this.ctlDependencia.Text = "F12";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label11.Location = new System.Drawing.Point(455, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(108, 17);
            this.label11.TabIndex = 122;
            this.label11.Text = "Dependencia:";
            // 
            // ctlCodDependencia
            // 
            this.ctlCodDependencia.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlCodDependencia.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlCodDependencia.Comment = "";
            this.ctlCodDependencia.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlCodDependencia.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlCodDependencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlCodDependencia.Location = new System.Drawing.Point(572, 5);
            this.ctlCodDependencia.MaxLength = 3;
            this.ctlCodDependencia.Name = "ctlCodDependencia";
            this.ctlCodDependencia.ReadOnly = true;
            this.ctlCodDependencia.Size = new System.Drawing.Size(55, 21);
            this.ctlCodDependencia.TabIndex = 120;
            this.ctlCodDependencia.TipoContenido = global::Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Numero;
            this.ctlCodDependencia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlCodDependencia_KeyDown);
            this.ctlCodDependencia.Validating += new System.ComponentModel.CancelEventHandler(this.ctlCodDependencia_Validating);
            // 
            // FrmDesbloqueoVerificacionAntecedentes
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(934, 461);
            this.Controls.Add(this.ctlDependencia);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.ctlCodDependencia);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.btnBuscarExpedinte);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.cmdPositivo);
            this.Controls.Add(this.txtObservaciones);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdNegativo);
            this.Controls.Add(this.cmdObservar);
            this.Controls.Add(this.dgwDetalleAntecedentes);
            this.Controls.Add(this.pnRepresentante);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dpFecIncial);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dpFecFinal);
            this.Controls.Add(this.btnBuscarTramiteFecha);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dgwTramitesConsultados);
            this.MaximumSize = new System.Drawing.Size(950, 500);
            this.MinimumSize = new System.Drawing.Size(950, 500);
            this.Name = "FrmDesbloqueoVerificacionAntecedentes";
            this.Text = "Desbloqueo de consultas de verificación de antecedentes";
            this.Load += new System.EventHandler(this.FrmDesbloqueoVerificacionAntecedentes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgwTramitesConsultados)).EndInit();
            this.pnRepresentante.ResumeLayout(false);
            this.pnRepresentante.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDetalleAntecedentes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dpFecIncial;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dpFecFinal;
        private System.Windows.Forms.Button btnBuscarTramiteFecha;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dgwTramitesConsultados;
        private System.Windows.Forms.Panel pnRepresentante;
        private System.Windows.Forms.Label lblNacionalidad;
        private System.Windows.Forms.Label lblPrimerApellido;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.DataGridView dgwDetalleAntecedentes;
        private System.Windows.Forms.DataGridViewTextBoxColumn DFechaSubsa;
        private System.Windows.Forms.DataGridViewTextBoxColumn DFechaSubsaLim;
        private System.Windows.Forms.DataGridViewTextBoxColumn DFechaProgram;
        private System.Windows.Forms.Label lblNombres;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblSegundoApellido;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTipoRequisito;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaConsulta;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroFolio;
        private System.Windows.Forms.Button cmdVerDetalleConsulta;
        private System.Windows.Forms.Label lblNumeroTramite;
        private System.Windows.Forms.Label lblFechaconsulta;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button cmdObservar;
        private System.Windows.Forms.Button cmdNegativo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtObservaciones;
        private System.Windows.Forms.Button cmdPositivo;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnBuscarExpedinte;
        private System.Windows.Forms.TextBox txtFiltro;
        private System.Windows.Forms.Label ctlDependencia;
        private System.Windows.Forms.Label label11;
        private Comun.Texto ctlCodDependencia;


    }
}
