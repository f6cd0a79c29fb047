using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRegularizacionMigratoriaEx : Form
    {
        #region Designer

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(Torbeto.Sim.Interfaz.Inm.FrmRegularizacionMigratoriaEx)
                );

            base.Name  = "FrmRegularizacionMigratoriaEx";
            this.Text  = "Permiso Temporal de Permanencia - CPP";
            this.MaximizeBox = false;
            this.BackColor   = System.Drawing.SystemColors.Control;
            this.AutoScaleMode       = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Load += new System.EventHandler(this.FrmCambioCalidadMigratoria_Load);

            components        = new System.ComponentModel.Container();
            userBeneficiario1 = new Torbeto.Sim.Interfaz.Inm.UserBeneficiario();

            this.EtapasBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.PagosBindingSource  = new System.Windows.Forms.BindingSource(this.components);

            this.panel2       = new System.Windows.Forms.Panel();
            this.TabCCM = new System.Windows.Forms.TabControl();
            this.tabPage1     = new System.Windows.Forms.TabPage();
            this.btnRevDoc  = new System.Windows.Forms.Button();
            this.groupBox1  = new System.Windows.Forms.GroupBox();
            this.rbtSubsanado = new System.Windows.Forms.RadioButton();
            this.rbtObservado = new System.Windows.Forms.RadioButton();
            this.gbxAlertas   = new System.Windows.Forms.GroupBox();
            this.btnRptAlertas      = new System.Windows.Forms.Button();
            this.btnVerificarAlertas = new System.Windows.Forms.Button();
            this.label23            = new System.Windows.Forms.Label();
            this.dgvAlertas         = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroTram                = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNombreAlerta              = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5                    = new System.Windows.Forms.DataGridViewImageColumn();
            this.lblApelacion = new System.Windows.Forms.Label();
            this.label5       = new System.Windows.Forms.Label();
            this.label1       = new System.Windows.Forms.Label();
            this.grupoCCM          = new System.Windows.Forms.GroupBox();
            this.label10           = new System.Windows.Forms.Label();
            this.cmbLugarEntrega   = new System.Windows.Forms.ComboBox();
            this.label17           = new System.Windows.Forms.Label();
            this.chkRegResid       = new System.Windows.Forms.CheckBox();
            this.chkAMSur          = new System.Windows.Forms.CheckBox();
            this.chkCArg           = new System.Windows.Forms.CheckBox();
            this.cmdTipoCalidad    = new System.Windows.Forms.ComboBox();
            this.cmdQuitarEntidad  = new System.Windows.Forms.Button();
            this.lbleval           = new System.Windows.Forms.Label();
            this.ctlFechaVenci     = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.label18           = new System.Windows.Forms.Label();
            this.ctlFechaApro      = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.label4            = new System.Windows.Forms.Label();
            this.ctlTiempoVisa     = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.CmdGrabar         = new System.Windows.Forms.Button();
            this.ctlFecha          = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.grupoCal         = new System.Windows.Forms.Label();
            this.ctlDesTipoCalActual = new System.Windows.Forms.Label();
            this.ctlDescTipoCal      = new System.Windows.Forms.Label();
            this.label2              = new System.Windows.Forms.Label();
            this.ctlCodCalmigActual  = new System.Windows.Forms.TextBox();
            this.ctlCodEntidad       = new System.Windows.Forms.TextBox();
            this.ctlEntidad          = new System.Windows.Forms.Label();
            this.cmdEntidad          = new System.Windows.Forms.Button();
            this.cmdFichaEntidad     = new System.Windows.Forms.Button();
            this.ctlCalMigNueva      = new System.Windows.Forms.Label();
            this.ctlCodCalmigNueva   = new System.Windows.Forms.TextBox();
            this.ctlDesCalmigActual  = new System.Windows.Forms.Label();
            this.label11             = new System.Windows.Forms.Label();
            this.button4             = new System.Windows.Forms.Button();
            this.label3              = new System.Windows.Forms.Label();
            this.label7              = new System.Windows.Forms.Label();
            this.userTramite1   = new Torbeto.Sim.Interfaz.Inm.UserTramite();
            this.tabPage2       = new System.Windows.Forms.TabPage();
            this.userEtapas1    = new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas();
            this.tabPage3       = new System.Windows.Forms.TabPage();
            this.label6         = new System.Windows.Forms.Label();
            this.userPagos1     = new Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos();
            this.timer1         = new System.Windows.Forms.Timer(this.components);
            this.lblAmpliacionPlazoCPP = new System.Windows.Forms.Label();

            ((System.ComponentModel.ISupportInitialize)(this.EtapasBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PagosBindingSource)).BeginInit();
            this.panel2.SuspendLayout();
            this.TabCCM.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbxAlertas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlertas)).BeginInit();
            this.grupoCCM.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            // panel2
            this.panel2.Controls.Add(this.TabCCM);
            this.panel2.Location  = new System.Drawing.Point(0, 2);
            this.panel2.Name      = "panel2";
            this.panel2.Size      = new System.Drawing.Size(774, 531);
            this.panel2.TabIndex  = 154;

            // TabCCM
            this.TabCCM.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.TabCCM.Controls.Add(this.tabPage1);
            this.TabCCM.Controls.Add(this.tabPage2);
            this.TabCCM.Controls.Add(this.tabPage3);
            this.TabCCM.Location = new System.Drawing.Point(3, 7);
            this.TabCCM.Name     = "TabCCM";
            this.TabCCM.SelectedIndex = 0;
            this.TabCCM.Size     = new System.Drawing.Size(771, 523);
            this.TabCCM.TabIndex = 150;
            this.TabCCM.TabStop  = false;
            this.TabCCM.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabCCM_Selecting);

            // tabPage1
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.lblAmpliacionPlazoCPP);
            this.tabPage1.Controls.Add(this.btnRevDoc);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.gbxAlertas);
            this.tabPage1.Controls.Add(this.lblApelacion);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.grupoCCM);
            this.tabPage1.Controls.Add(this.userTramite1);
            this.tabPage1.Controls.Add(this.userBeneficiario1);
            this.tabPage1.Location  = new System.Drawing.Point(4, 25);
            this.tabPage1.Name      = "tabPage1";
            this.tabPage1.Padding   = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size      = new System.Drawing.Size(763, 460);
            this.tabPage1.TabIndex  = 3;
            this.tabPage1.Text      = "Datos Generales";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);

            // btnRevDoc
            this.btnRevDoc.Anchor    = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRevDoc.BackColor = System.Drawing.SystemColors.Control;
            this.btnRevDoc.Enabled   = false;
            this.btnRevDoc.Font      = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRevDoc.ForeColor  = System.Drawing.SystemColors.WindowText;
            this.btnRevDoc.Image      = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.search4doc;
            this.btnRevDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRevDoc.Location   = new System.Drawing.Point(3, 224);
            this.btnRevDoc.Name       = "btnRevDoc";
            this.btnRevDoc.Size       = new System.Drawing.Size(129, 25);
            this.btnRevDoc.TabIndex   = 1011;
            this.btnRevDoc.Text       = "Revisar Documentos";
            this.btnRevDoc.TextAlign  = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRevDoc.UseVisualStyleBackColor = false;
            this.btnRevDoc.Click += new System.EventHandler(this.btnRevDoc_Click);

            // gbxAlertas
            this.gbxAlertas.Controls.Add(this.btnRptAlertas);
            this.gbxAlertas.Controls.Add(this.btnVerificarAlertas);
            this.gbxAlertas.Controls.Add(this.label23);
            this.gbxAlertas.Controls.Add(this.dgvAlertas);
            this.gbxAlertas.Enabled  = false;
            this.gbxAlertas.Location = new System.Drawing.Point(0, 244);
            this.gbxAlertas.Name     = "gbxAlertas";
            this.gbxAlertas.Size     = new System.Drawing.Size(367, 210);
            this.gbxAlertas.TabIndex = 1007;
            this.gbxAlertas.TabStop  = false;

            // btnRptAlertas
            this.btnRptAlertas.Anchor    = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRptAlertas.BackColor = System.Drawing.SystemColors.Control;
            this.btnRptAlertas.Font      = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRptAlertas.ForeColor  = System.Drawing.SystemColors.WindowText;
            this.btnRptAlertas.Image      = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_editar0;
            this.btnRptAlertas.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRptAlertas.Location   = new System.Drawing.Point(134, 9);
            this.btnRptAlertas.Name       = "btnRptAlertas";
            this.btnRptAlertas.Size       = new System.Drawing.Size(107, 25);
            this.btnRptAlertas.TabIndex   = 1009;
            this.btnRptAlertas.Text       = "Reporte Alertas";
            this.btnRptAlertas.TextAlign  = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRptAlertas.UseVisualStyleBackColor = false;
            this.btnRptAlertas.Click += new System.EventHandler(this.btnRptAlertas_Click);

            // btnVerificarAlertas
            this.btnVerificarAlertas.Anchor    = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnVerificarAlertas.BackColor = System.Drawing.SystemColors.Control;
            this.btnVerificarAlertas.Font      = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerificarAlertas.ForeColor  = System.Drawing.SystemColors.WindowText;
            this.btnVerificarAlertas.Image      = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Actualizar;
            this.btnVerificarAlertas.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVerificarAlertas.Location   = new System.Drawing.Point(247, 9);
            this.btnVerificarAlertas.Name       = "btnVerificarAlertas";
            this.btnVerificarAlertas.Size       = new System.Drawing.Size(114, 25);
            this.btnVerificarAlertas.TabIndex   = 1008;
            this.btnVerificarAlertas.Text       = "Verificar Alertas";
            this.btnVerificarAlertas.TextAlign  = System.Drawing.ContentAlignment.MiddleRight;
            this.btnVerificarAlertas.UseVisualStyleBackColor = false;
            this.btnVerificarAlertas.Click += new System.EventHandler(this.btnVerificarAlertas_Click);

            // label23
            this.label23.AutoSize = true;
            this.label23.Font     = new System.Drawing.Font("Microsoft Sans Serif", 9.5F,
                System.Drawing.FontStyle.Bold);
            this.label23.Location = new System.Drawing.Point(9, 18);
            this.label23.Name     = "label23";
            this.label23.Size     = new System.Drawing.Size(61, 16);
            this.label23.TabIndex = 1006;
            this.label23.Text     = "Alertas:";

            // dgvAlertas
            this.dgvAlertas.AllowUserToAddRows       = false;
            this.dgvAlertas.AllowUserToOrderColumns  = true;
            this.dgvAlertas.AllowUserToResizeRows    = false;
            this.dgvAlertas.BackgroundColor          = System.Drawing.Color.White;
            DataGridViewCellStyle dgvHeaderStyle = new DataGridViewCellStyle();
            dgvHeaderStyle.Alignment          = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dgvHeaderStyle.BackColor          = System.Drawing.Color.Green;
            dgvHeaderStyle.Font               = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dgvHeaderStyle.ForeColor          = System.Drawing.SystemColors.WindowText;
            dgvHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dgvHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dgvHeaderStyle.WrapMode           = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAlertas.ColumnHeadersDefaultCellStyle = dgvHeaderStyle;
            this.dgvAlertas.ColumnHeadersHeight            = 34;
            this.dgvAlertas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn2,
                this.sNumeroTram,
                this.sNombreAlerta,
                this.dataGridViewTextBoxColumn3,
                this.dataGridViewTextBoxColumn4,
                this.Column5
            });
            DataGridViewCellStyle dgvCellStyle = new DataGridViewCellStyle();
            dgvCellStyle.Alignment          = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dgvCellStyle.BackColor          = System.Drawing.SystemColors.Window;
            dgvCellStyle.Font               = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dgvCellStyle.ForeColor          = System.Drawing.SystemColors.ControlText;
            dgvCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dgvCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dgvCellStyle.WrapMode           = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAlertas.DefaultCellStyle = dgvCellStyle;
            this.dgvAlertas.Location    = new System.Drawing.Point(5, 39);
            this.dgvAlertas.Name        = "dgvAlertas";
            this.dgvAlertas.ReadOnly    = true;
            DataGridViewCellStyle dgvRowHeaderStyle = new DataGridViewCellStyle();
            dgvRowHeaderStyle.Alignment          = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dgvRowHeaderStyle.BackColor          = System.Drawing.SystemColors.Control;
            dgvRowHeaderStyle.Font               = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dgvRowHeaderStyle.ForeColor          = System.Drawing.SystemColors.WindowText;
            dgvRowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dgvRowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dgvRowHeaderStyle.WrapMode           = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAlertas.RowHeadersDefaultCellStyle  = dgvRowHeaderStyle;
            this.dgvAlertas.RowHeadersVisible            = false;
            this.dgvAlertas.RowHeadersWidthSizeMode      = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvAlertas.SelectionMode                = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAlertas.Size        = new System.Drawing.Size(356, 165);
            this.dgvAlertas.TabIndex    = 220;
            this.dgvAlertas.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAlertas_CellContentClick);

            // dataGridViewTextBoxColumn2
            this.dataGridViewTextBoxColumn2.DataPropertyName = "nIdAlerta";
            this.dataGridViewTextBoxColumn2.HeaderText       = "nIdAlerta";
            this.dataGridViewTextBoxColumn2.Name             = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly         = true;
            this.dataGridViewTextBoxColumn2.Visible          = false;
            this.dataGridViewTextBoxColumn2.Width            = 83;
            // sNumeroTram
            this.sNumeroTram.HeaderText = "sNumeroTramite";
            this.sNumeroTram.Name       = "sNumeroTram";
            this.sNumeroTram.ReadOnly   = true;
            this.sNumeroTram.Visible    = false;
            // sNombreAlerta
            this.sNombreAlerta.AutoSizeMode  = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNombreAlerta.DataPropertyName = "sNombreAlerta";
            this.sNombreAlerta.HeaderText    = "Nombre Alerta";
            this.sNombreAlerta.Name          = "sNombreAlerta";
            this.sNombreAlerta.ReadOnly      = true;
            this.sNombreAlerta.Width         = 103;
            // dataGridViewTextBoxColumn3
            this.dataGridViewTextBoxColumn3.AutoSizeMode    = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "sMensajeAlerta";
            this.dataGridViewTextBoxColumn3.HeaderText      = "Estado Alerta";
            this.dataGridViewTextBoxColumn3.Name            = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly        = true;
            this.dataGridViewTextBoxColumn3.Width           = 99;
            // dataGridViewTextBoxColumn4
            this.dataGridViewTextBoxColumn4.DataPropertyName = "sEstadoSub";
            this.dataGridViewTextBoxColumn4.HeaderText       = "Estado de SubSanación";
            this.dataGridViewTextBoxColumn4.Name             = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly         = true;
            this.dataGridViewTextBoxColumn4.Width            = 110;
            // Column5
            this.Column5.HeaderText = "SubSanar";
            this.Column5.Image      = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_editar;
            this.Column5.Name       = "Column5";
            this.Column5.ReadOnly   = true;
            this.Column5.Width      = 60;

            // lblApelacion
            this.lblApelacion.AutoSize = true;
            this.lblApelacion.Font     = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApelacion.ForeColor = System.Drawing.Color.DarkRed;
            this.lblApelacion.Location  = new System.Drawing.Point(141, 427);
            this.lblApelacion.Name      = "lblApelacion";
            this.lblApelacion.Size      = new System.Drawing.Size(11, 15);
            this.lblApelacion.TabIndex  = 1005;
            this.lblApelacion.Text      = ".";

            // label5
            this.label5.AutoSize   = true;
            this.label5.ForeColor  = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label5.Location   = new System.Drawing.Point(152, 385);
            this.label5.Name       = "label5";
            this.label5.Size       = new System.Drawing.Size(0, 13);
            this.label5.TabIndex   = 1003;

            // label1
            this.label1.AutoSize  = true;
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location  = new System.Drawing.Point(159, 392);
            this.label1.Name      = "label1";
            this.label1.Size      = new System.Drawing.Size(0, 13);
            this.label1.TabIndex  = 1002;

            // grupoCCM
            this.grupoCCM.BackColor = System.Drawing.SystemColors.Control;
            this.grupoCCM.Controls.Add(this.label10);
            this.grupoCCM.Controls.Add(this.cmbLugarEntrega);
            this.grupoCCM.Controls.Add(this.label17);
            this.grupoCCM.Controls.Add(this.chkRegResid);
            this.grupoCCM.Controls.Add(this.chkAMSur);
            this.grupoCCM.Controls.Add(this.chkCArg);
            this.grupoCCM.Controls.Add(this.cmdTipoCalidad);
            this.grupoCCM.Controls.Add(this.cmdQuitarEntidad);
            this.grupoCCM.Controls.Add(this.lbleval);
            this.grupoCCM.Controls.Add(this.ctlFechaVenci);
            this.grupoCCM.Controls.Add(this.label18);
            this.grupoCCM.Controls.Add(this.ctlFechaApro);
            this.grupoCCM.Controls.Add(this.label4);
            this.grupoCCM.Controls.Add(this.ctlTiempoVisa);
            this.grupoCCM.Controls.Add(this.CmdGrabar);
            this.grupoCCM.Controls.Add(this.ctlFecha);
            this.grupoCCM.Controls.Add(this.grupoCal);
            this.grupoCCM.Controls.Add(this.ctlDesTipoCalActual);
            this.grupoCCM.Controls.Add(this.ctlDescTipoCal);
            this.grupoCCM.Controls.Add(this.label2);
            this.grupoCCM.Controls.Add(this.ctlCodCalmigActual);
            this.grupoCCM.Controls.Add(this.ctlCodEntidad);
            this.grupoCCM.Controls.Add(this.ctlEntidad);
            this.grupoCCM.Controls.Add(this.cmdEntidad);
            this.grupoCCM.Controls.Add(this.cmdFichaEntidad);
            this.grupoCCM.Controls.Add(this.ctlCalMigNueva);
            this.grupoCCM.Controls.Add(this.ctlCodCalmigNueva);
            this.grupoCCM.Controls.Add(this.ctlDesCalmigActual);
            this.grupoCCM.Controls.Add(this.label11);
            this.grupoCCM.Controls.Add(this.button4);
            this.grupoCCM.Controls.Add(this.label3);
            this.grupoCCM.Controls.Add(this.label7);
            this.grupoCCM.Enabled = false;
            this.grupoCCM.Font    = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoCCM.ForeColor = System.Drawing.SystemColors.MenuText;
            this.grupoCCM.Location  = new System.Drawing.Point(370, 66);
            this.grupoCCM.Name      = "grupoCCM";
            this.grupoCCM.Size      = new System.Drawing.Size(388, 182);
            this.grupoCCM.TabIndex  = 86;
            this.grupoCCM.TabStop   = false;
            this.grupoCCM.Text      = "CPP";

            // label10 (LUGAR DE ENTREGA)
            this.label10.AutoSize  = true;
            this.label10.Font      = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label10.Location  = new System.Drawing.Point(265, 36);
            this.label10.Name      = "label10";
            this.label10.Size      = new System.Drawing.Size(117, 13);
            this.label10.TabIndex  = 128;
            this.label10.Text      = "LUGAR DE ENTREGA";

            // cmbLugarEntrega
            this.cmbLugarEntrega.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLugarEntrega.FormattingEnabled = true;
            this.cmbLugarEntrega.Location  = new System.Drawing.Point(268, 57);
            this.cmbLugarEntrega.Name      = "cmbLugarEntrega";
            this.cmbLugarEntrega.Size      = new System.Drawing.Size(108, 21);
            this.cmbLugarEntrega.TabIndex  = 127;

            // label17 (CPP - PERMISO TEMPORAL)
            this.label17.AutoSize  = true;
            this.label17.Font      = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label17.Location  = new System.Drawing.Point(12, 36);
            this.label17.Name      = "label17";
            this.label17.Size      = new System.Drawing.Size(247, 13);
            this.label17.TabIndex  = 44;
            this.label17.Text      = "CPP - PERMISO TEMPORAL DE PERMANENCIA";
            this.label17.Click += new System.EventHandler(this.label17_Click);

            // chkRegResid
            this.chkRegResid.AutoSize = true;
            this.chkRegResid.Enabled  = false;
            this.chkRegResid.Location = new System.Drawing.Point(256, 135);
            this.chkRegResid.Name     = "chkRegResid";
            this.chkRegResid.Size     = new System.Drawing.Size(132, 17);
            this.chkRegResid.TabIndex = 126;
            this.chkRegResid.Text     = "Regulariza Residencia";
            this.chkRegResid.UseVisualStyleBackColor = true;
            this.chkRegResid.Visible  = false;
            this.chkRegResid.CheckedChanged += new System.EventHandler(this.chkRegResid_CheckedChanged);

            // chkAMSur
            this.chkAMSur.AutoSize = true;
            this.chkAMSur.Enabled  = false;
            this.chkAMSur.Location = new System.Drawing.Point(124, 135);
            this.chkAMSur.Name     = "chkAMSur";
            this.chkAMSur.Size     = new System.Drawing.Size(131, 17);
            this.chkAMSur.TabIndex = 125;
            this.chkAMSur.Text     = "Acuerdo MERCOSUR";
            this.chkAMSur.UseVisualStyleBackColor = true;
            this.chkAMSur.Visible  = false;
            this.chkAMSur.CheckedChanged += new System.EventHandler(this.chkAMSur_CheckedChanged);

            // chkCArg
            this.chkCArg.AutoSize = true;
            this.chkCArg.Enabled  = false;
            this.chkCArg.Location = new System.Drawing.Point(5, 134);
            this.chkCArg.Name     = "chkCArg";
            this.chkCArg.Size     = new System.Drawing.Size(119, 17);
            this.chkCArg.TabIndex = 124;
            this.chkCArg.Text     = "Convenio Argentina";
            this.chkCArg.UseVisualStyleBackColor = true;
            this.chkCArg.Visible  = false;
            this.chkCArg.CheckedChanged += new System.EventHandler(this.chkCArg_CheckedChanged);

            // cmdTipoCalidad
            this.cmdTipoCalidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdTipoCalidad.FormattingEnabled = true;
            this.cmdTipoCalidad.Items.AddRange(new object[] { "T", "R", "I", "N" });
            this.cmdTipoCalidad.Location = new System.Drawing.Point(109, 33);
            this.cmdTipoCalidad.Name     = "cmdTipoCalidad";
            this.cmdTipoCalidad.Size     = new System.Drawing.Size(45, 21);
            this.cmdTipoCalidad.TabIndex = 90;
            this.cmdTipoCalidad.Visible  = false;
            this.cmdTipoCalidad.SelectedIndexChanged += new System.EventHandler(this.cmdTipoCalidad_SelectedIndexChanged);
            this.cmdTipoCalidad.TextChanged += new System.EventHandler(this.cmdTipoCalidad_TextChanged);

            // cmdQuitarEntidad
            this.cmdQuitarEntidad.BackColor = System.Drawing.SystemColors.Control;
            this.cmdQuitarEntidad.Font      = new System.Drawing.Font("Arial", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdQuitarEntidad.ForeColor = System.Drawing.SystemColors.InfoText;
            this.cmdQuitarEntidad.Location  = new System.Drawing.Point(331, 85);
            this.cmdQuitarEntidad.Name      = "cmdQuitarEntidad";
            this.cmdQuitarEntidad.Size      = new System.Drawing.Size(45, 21);
            this.cmdQuitarEntidad.TabIndex  = 123;
            this.cmdQuitarEntidad.Text      = "Quitar";
            this.cmdQuitarEntidad.UseVisualStyleBackColor = false;
            this.cmdQuitarEntidad.Visible   = false;
            this.cmdQuitarEntidad.Click += new System.EventHandler(this.cmdQuitarEntidad_Click);

            // lbleval
            this.lbleval.ForeColor = System.Drawing.Color.Red;
            this.lbleval.Location  = new System.Drawing.Point(299, 156);
            this.lbleval.Name      = "lbleval";
            this.lbleval.Size      = new System.Drawing.Size(58, 15);
            this.lbleval.TabIndex  = 114;

            // ctlFechaVenci
            this.ctlFechaVenci.BackColor      = System.Drawing.SystemColors.Window;
            this.ctlFechaVenci.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFechaVenci.Enabled        = false;
            this.ctlFechaVenci.Font           = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFechaVenci.Location       = new System.Drawing.Point(209, 152);
            this.ctlFechaVenci.Mask           = "00/00/0000";
            this.ctlFechaVenci.Name           = "ctlFechaVenci";
            this.ctlFechaVenci.Size           = new System.Drawing.Size(88, 20);
            this.ctlFechaVenci.TabIndex       = 111;
            this.ctlFechaVenci.ValidatingType = typeof(System.DateTime);

            // label18
            this.label18.AutoSize  = true;
            this.label18.Font      = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location  = new System.Drawing.Point(156, 156);
            this.label18.Name      = "label18";
            this.label18.Size      = new System.Drawing.Size(53, 13);
            this.label18.TabIndex  = 113;
            this.label18.Text      = "F. Venc. :";

            // ctlFechaApro
            this.ctlFechaApro.BackColor      = System.Drawing.SystemColors.Window;
            this.ctlFechaApro.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFechaApro.Enabled        = false;
            this.ctlFechaApro.Font           = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFechaApro.Location       = new System.Drawing.Point(67, 152);
            this.ctlFechaApro.Mask           = "00/00/0000";
            this.ctlFechaApro.Name           = "ctlFechaApro";
            this.ctlFechaApro.Size           = new System.Drawing.Size(88, 20);
            this.ctlFechaApro.TabIndex       = 110;
            this.ctlFechaApro.ValidatingType = typeof(System.DateTime);

            // label4
            this.label4.AutoSize  = true;
            this.label4.Font      = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location  = new System.Drawing.Point(6, 156);
            this.label4.Name      = "label4";
            this.label4.Size      = new System.Drawing.Size(59, 13);
            this.label4.TabIndex  = 112;
            this.label4.Text      = "F. Aprob.  :";

            // ctlTiempoVisa
            this.ctlTiempoVisa.BackColor        = System.Drawing.Color.WhiteSmoke;
            this.ctlTiempoVisa.BackColorFocus   = System.Drawing.Color.Empty;
            this.ctlTiempoVisa.Comment          = "";
            this.ctlTiempoVisa.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlTiempoVisa.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlTiempoVisa.ForeColor        = System.Drawing.Color.Black;
            this.ctlTiempoVisa.Location         = new System.Drawing.Point(108, 109);
            this.ctlTiempoVisa.MaxLength        = 3;
            this.ctlTiempoVisa.Name             = "ctlTiempoVisa";
            this.ctlTiempoVisa.Size             = new System.Drawing.Size(45, 20);
            this.ctlTiempoVisa.TabIndex         = 93;
            this.ctlTiempoVisa.TipoContenido    = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Numero;
            this.ctlTiempoVisa.Validating += new System.ComponentModel.CancelEventHandler(this.ctlTiempoVisa_Validating);

            // CmdGrabar
            this.CmdGrabar.BackColor  = System.Drawing.SystemColors.ControlLight;
            this.CmdGrabar.Font       = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdGrabar.ForeColor  = System.Drawing.SystemColors.InfoText;
            this.CmdGrabar.Image      = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.CmdGrabar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdGrabar.Location   = new System.Drawing.Point(290, 108);
            this.CmdGrabar.Name       = "CmdGrabar";
            this.CmdGrabar.Size       = new System.Drawing.Size(64, 25);
            this.CmdGrabar.TabIndex   = 94;
            this.CmdGrabar.Text       = "&Grabar";
            this.CmdGrabar.TextAlign  = System.Drawing.ContentAlignment.MiddleRight;
            this.CmdGrabar.UseVisualStyleBackColor = false;
            this.CmdGrabar.Click += new System.EventHandler(this.CmdGrabar_Click);

            // ctlFecha
            this.ctlFecha.BackColor      = System.Drawing.Color.WhiteSmoke;
            this.ctlFecha.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecha.Enabled        = false;
            this.ctlFecha.ForeColor      = System.Drawing.Color.DimGray;
            this.ctlFecha.Location       = new System.Drawing.Point(207, 109);
            this.ctlFecha.Mask           = "00/00/0000";
            this.ctlFecha.Name           = "ctlFecha";
            this.ctlFecha.ReadOnly       = true;
            this.ctlFecha.Size           = new System.Drawing.Size(77, 20);
            this.ctlFecha.TabIndex       = 109;
            this.ctlFecha.ValidatingType = typeof(System.DateTime);
            this.ctlFecha.Visible        = false;

            // grupoCal
            this.grupoCal.BackColor  = System.Drawing.Color.WhiteSmoke;
            this.grupoCal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grupoCal.Font       = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoCal.Location   = new System.Drawing.Point(295, 116);
            this.grupoCal.Name       = "grupoCal";
            this.grupoCal.Size       = new System.Drawing.Size(55, 18);
            this.grupoCal.TabIndex   = 90;
            this.grupoCal.Visible    = false;

            // ctlDesTipoCalActual
            this.ctlDesTipoCalActual.BackColor   = System.Drawing.Color.WhiteSmoke;
            this.ctlDesTipoCalActual.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlDesTipoCalActual.Font        = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDesTipoCalActual.ForeColor   = System.Drawing.Color.DimGray;
            this.ctlDesTipoCalActual.Location    = new System.Drawing.Point(278, 10);
            this.ctlDesTipoCalActual.Name        = "ctlDesTipoCalActual";
            this.ctlDesTipoCalActual.Size        = new System.Drawing.Size(98, 17);
            this.ctlDesTipoCalActual.TabIndex    = 89;

            // ctlDescTipoCal
            this.ctlDescTipoCal.BackColor    = System.Drawing.Color.WhiteSmoke;
            this.ctlDescTipoCal.BorderStyle  = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlDescTipoCal.Font         = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDescTipoCal.ForeColor    = System.Drawing.Color.DimGray;
            this.ctlDescTipoCal.Location     = new System.Drawing.Point(159, 35);
            this.ctlDescTipoCal.Name         = "ctlDescTipoCal";
            this.ctlDescTipoCal.Size         = new System.Drawing.Size(217, 17);
            this.ctlDescTipoCal.TabIndex     = 87;
            this.ctlDescTipoCal.Visible      = false;
            this.ctlDescTipoCal.Click += new System.EventHandler(this.ctlDescTipoCal_Click);

            // label2
            this.label2.AutoSize  = true;
            this.label2.Font      = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label2.Location  = new System.Drawing.Point(21, 36);
            this.label2.Name      = "label2";
            this.label2.Size      = new System.Drawing.Size(81, 13);
            this.label2.TabIndex  = 86;
            this.label2.Text      = "Tipo de Calidad";
            this.label2.Visible   = false;
            this.label2.Click += new System.EventHandler(this.label2_Click);

            // ctlCodCalmigActual
            this.ctlCodCalmigActual.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlCodCalmigActual.Enabled   = false;
            this.ctlCodCalmigActual.ForeColor = System.Drawing.Color.Black;
            this.ctlCodCalmigActual.Location  = new System.Drawing.Point(108, 9);
            this.ctlCodCalmigActual.Name      = "ctlCodCalmigActual";
            this.ctlCodCalmigActual.Size      = new System.Drawing.Size(45, 20);
            this.ctlCodCalmigActual.TabIndex  = 82;

            // ctlCodEntidad
            this.ctlCodEntidad.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlCodEntidad.ForeColor = System.Drawing.Color.Black;
            this.ctlCodEntidad.Location  = new System.Drawing.Point(108, 84);
            this.ctlCodEntidad.Name      = "ctlCodEntidad";
            this.ctlCodEntidad.Size      = new System.Drawing.Size(45, 20);
            this.ctlCodEntidad.TabIndex  = 81;
            this.ctlCodEntidad.Visible   = false;

            // ctlEntidad
            this.ctlEntidad.BackColor   = System.Drawing.Color.WhiteSmoke;
            this.ctlEntidad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlEntidad.Font        = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlEntidad.ForeColor   = System.Drawing.Color.DimGray;
            this.ctlEntidad.Location    = new System.Drawing.Point(159, 84);
            this.ctlEntidad.Name        = "ctlEntidad";
            this.ctlEntidad.Size        = new System.Drawing.Size(131, 17);
            this.ctlEntidad.TabIndex    = 72;
            this.ctlEntidad.Visible     = false;

            // cmdEntidad
            this.cmdEntidad.BackColor  = System.Drawing.SystemColors.ControlLight;
            this.cmdEntidad.Font       = new System.Drawing.Font("Arial", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdEntidad.ForeColor  = System.Drawing.SystemColors.ControlText;
            this.cmdEntidad.Image      = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.homenet1;
            this.cmdEntidad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEntidad.Location   = new System.Drawing.Point(24, 82);
            this.cmdEntidad.Name       = "cmdEntidad";
            this.cmdEntidad.Size       = new System.Drawing.Size(78, 25);
            this.cmdEntidad.TabIndex   = 92;
            this.cmdEntidad.Text       = "Entidad...";
            this.cmdEntidad.TextAlign  = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdEntidad.UseVisualStyleBackColor = false;
            this.cmdEntidad.Visible    = false;
            this.cmdEntidad.Click += new System.EventHandler(this.cmdEntidad_Click);

            // cmdFichaEntidad
            this.cmdFichaEntidad.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmdFichaEntidad.Font      = new System.Drawing.Font("Arial", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdFichaEntidad.ForeColor = System.Drawing.SystemColors.InfoText;
            this.cmdFichaEntidad.Location  = new System.Drawing.Point(293, 85);
            this.cmdFichaEntidad.Name      = "cmdFichaEntidad";
            this.cmdFichaEntidad.Size      = new System.Drawing.Size(38, 21);
            this.cmdFichaEntidad.TabIndex  = 67;
            this.cmdFichaEntidad.Text      = "Ver...";
            this.cmdFichaEntidad.UseVisualStyleBackColor = false;
            this.cmdFichaEntidad.Visible   = false;
            this.cmdFichaEntidad.Click += new System.EventHandler(this.cmdFichaEntidad_Click);

            // ctlCalMigNueva
            this.ctlCalMigNueva.BackColor   = System.Drawing.Color.WhiteSmoke;
            this.ctlCalMigNueva.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlCalMigNueva.Enabled     = false;
            this.ctlCalMigNueva.Font        = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlCalMigNueva.ForeColor   = System.Drawing.Color.DimGray;
            this.ctlCalMigNueva.Location    = new System.Drawing.Point(63, 59);
            this.ctlCalMigNueva.Name        = "ctlCalMigNueva";
            this.ctlCalMigNueva.Size        = new System.Drawing.Size(196, 18);
            this.ctlCalMigNueva.TabIndex    = 66;

            // ctlCodCalmigNueva
            this.ctlCodCalmigNueva.BackColor        = System.Drawing.Color.WhiteSmoke;
            this.ctlCodCalmigNueva.CharacterCasing  = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlCodCalmigNueva.Enabled          = false;
            this.ctlCodCalmigNueva.ForeColor        = System.Drawing.Color.Black;
            this.ctlCodCalmigNueva.Location         = new System.Drawing.Point(12, 58);
            this.ctlCodCalmigNueva.MaxLength        = 5;
            this.ctlCodCalmigNueva.Name             = "ctlCodCalmigNueva";
            this.ctlCodCalmigNueva.Size             = new System.Drawing.Size(45, 20);
            this.ctlCodCalmigNueva.TabIndex         = 91;

            // ctlDesCalmigActual
            this.ctlDesCalmigActual.BackColor   = System.Drawing.Color.WhiteSmoke;
            this.ctlDesCalmigActual.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlDesCalmigActual.Font        = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDesCalmigActual.ForeColor   = System.Drawing.Color.DimGray;
            this.ctlDesCalmigActual.Location    = new System.Drawing.Point(159, 10);
            this.ctlDesCalmigActual.Name        = "ctlDesCalmigActual";
            this.ctlDesCalmigActual.Size        = new System.Drawing.Size(113, 17);
            this.ctlDesCalmigActual.TabIndex    = 64;

            // label11
            this.label11.AutoSize  = true;
            this.label11.Font      = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label11.Location  = new System.Drawing.Point(12, 12);
            this.label11.Name      = "label11";
            this.label11.Size      = new System.Drawing.Size(90, 13);
            this.label11.TabIndex  = 18;
            this.label11.Text      = "Cal. Migra. Actual";

            // button4
            this.button4.Location = new System.Drawing.Point(379, 190);
            this.button4.Name     = "button4";
            this.button4.Size     = new System.Drawing.Size(10, 10);
            this.button4.TabIndex = 29;
            this.button4.Text     = "...";
            this.button4.UseVisualStyleBackColor = true;

            // label3
            this.label3.AutoSize  = true;
            this.label3.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label3.Location  = new System.Drawing.Point(163, 111);
            this.label3.Name      = "label3";
            this.label3.Size      = new System.Drawing.Size(38, 13);
            this.label3.TabIndex  = 33;
            this.label3.Text      = "Meses";

            // label7
            this.label7.AutoSize  = true;
            this.label7.Font      = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label7.Location  = new System.Drawing.Point(14, 111);
            this.label7.Name      = "label7";
            this.label7.Size      = new System.Drawing.Size(88, 13);
            this.label7.TabIndex  = 11;
            this.label7.Text      = "Tiempo Duración";

            // userTramite1
            this.userTramite1.BackColor    = System.Drawing.SystemColors.Control;
            this.userTramite1.Garante      = null;
            this.userTramite1.Location     = new System.Drawing.Point(4, 5);
            this.userTramite1.MinimumSize  = new System.Drawing.Size(743, 397);
            this.userTramite1.MostrarAbandono   = true;
            this.userTramite1.MostrarDenegar    = true;
            this.userTramite1.MostrarDesestimiento = true;
            this.userTramite1.MostrarNoPresentada  = true;
            this.userTramite1.Name              = "userTramite1";
            this.userTramite1.Representante     = null;
            this.userTramite1.Size              = new System.Drawing.Size(757, 453);
            this.userTramite1.TabIndex          = 1;
            this.userTramite1.TipoTramite       = Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN;
            this.userTramite1.TramiteInm        = null;
            this.userTramite1.Load += new System.EventHandler(this.userTramite1_Load);
            this.userTramite1.EtapasAprobar   += new Torbeto.Sim.Interfaz.Inm.UserTramite.CargaEtapasAprobar(this.userTramite1_EtapasAprobar);
            this.userTramite1.EtapasRegistrar += new Torbeto.Sim.Interfaz.Inm.UserTramite.CargaEtapasRegistrar(this.userTramite1_EtapasRegistrar);
            this.userTramite1.LimpiarControles += new Torbeto.Sim.Interfaz.Inm.UserTramite.LimpiarControlesDelegate(this.userTramite1_LimpiarControles);
            this.userTramite1.TramiteCargado   += new Torbeto.Sim.Interfaz.Inm.UserTramite.TramiteInmDelegate(this.userTramite1_TramiteCargado);

            // userBeneficiario1
            this.userBeneficiario1.Location = new System.Drawing.Point(1, 63);
            this.userBeneficiario1.Name     = "userBeneficiario1";
            this.userBeneficiario1.Persona  = null;
            this.userBeneficiario1.PersonaMultiple  = false;
            this.userBeneficiario1.Size     = new System.Drawing.Size(366, 161);
            this.userBeneficiario1.TabIndex = 1004;
            this.userBeneficiario1.TipoTramite = Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN;
            this.userBeneficiario1.TramiteInm  = null;

            // tabPage2
            this.tabPage2.Controls.Add(this.userEtapas1);
            this.tabPage2.Location  = new System.Drawing.Point(4, 25);
            this.tabPage2.Name      = "tabPage2";
            this.tabPage2.Padding   = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size      = new System.Drawing.Size(763, 460);
            this.tabPage2.TabIndex  = 4;
            this.tabPage2.Text      = "Etapas";
            this.tabPage2.UseVisualStyleBackColor = true;

            // userEtapas1
            this.userEtapas1.Agregado            = null;
            this.userEtapas1.EtapaTramiteInm     = null;
            this.userEtapas1.Garante             = null;
            this.userEtapas1.GaranteTemp         = null;
            this.userEtapas1.HabilitarGrabarEtapa = true;
            this.userEtapas1.HeightGrilla        = 120;
            this.userEtapas1.IdCalidad           = 0;
            this.userEtapas1.ListaEtapaTramite   = null;
            this.userEtapas1.Location            = new System.Drawing.Point(3, 3);
            this.userEtapas1.LocationAprobarRegistrar = new System.Drawing.Point(654, 272);
            this.userEtapas1.MinimumSize         = new System.Drawing.Size(743, 397);
            this.userEtapas1.MostrarGarante      = false;
            this.userEtapas1.MostrarMensaje      = true;
            this.userEtapas1.Name                = "userEtapas1";
            this.userEtapas1.RepresentanteTemp   = null;
            this.userEtapas1.Size                = new System.Drawing.Size(743, 397);
            this.userEtapas1.TabIndex            = 0;
            this.userEtapas1.TipoCalida          = 0;
            this.userEtapas1.TipoTramite         = 0;
            this.userEtapas1.tipoTramiteINM      = Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN;
            this.userEtapas1.TramiteInm          = null;
            this.userEtapas1.EtapasAprobar += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasAprobar(this.userEtapas1_EtapasAprobar);

            // tabPage3
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.userPagos1);
            this.tabPage3.Location  = new System.Drawing.Point(4, 25);
            this.tabPage3.Name      = "tabPage3";
            this.tabPage3.Padding   = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size      = new System.Drawing.Size(763, 460);
            this.tabPage3.TabIndex  = 5;
            this.tabPage3.Text      = "Pagos";
            this.tabPage3.UseVisualStyleBackColor = true;

            // label6
            this.label6.AutoSize   = true;
            this.label6.BackColor  = System.Drawing.SystemColors.Desktop;
            this.label6.Font       = new System.Drawing.Font("Microsoft Sans Serif", 15.75F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor  = System.Drawing.SystemColors.ControlLightLight;
            this.label6.Location   = new System.Drawing.Point(37, 8);
            this.label6.Name       = "label6";
            this.label6.Size       = new System.Drawing.Size(678, 25);
            this.label6.TabIndex   = 45;
            this.label6.Text       = "Pagos  -  Permiso Temporal de Permanencia para Venezolanos";

            // userPagos1
            this.userPagos1.DiasMulta             = 0;
            this.userPagos1.HabilitarBuscarPagosAsociados = true;
            this.userPagos1.HabilitarExonerar     = true;
            this.userPagos1.HabilitarGrabar       = true;
            this.userPagos1.HabilitarOrdenCobranza = true;
            this.userPagos1.Location              = new System.Drawing.Point(6, 2);
            this.userPagos1.MenuEditarMulta       = true;
            this.userPagos1.MinimumSize           = new System.Drawing.Size(740, 395);
            this.userPagos1.MostrarBuscarPagosAsociados = false;
            this.userPagos1.MostrarExonerar       = false;
            this.userPagos1.MostrarGrabar         = false;
            this.userPagos1.MostrarOrdenCobranza  = false;
            this.userPagos1.Multa                 = false;
            this.userPagos1.Name                  = "userPagos1";
            this.userPagos1.NombreFormulario      = null;
            this.userPagos1.Size                  = new System.Drawing.Size(740, 395);
            this.userPagos1.SoloLecturaGrilla     = false;
            this.userPagos1.TabIndex              = 0;
            this.userPagos1.TipoCalidad           = null;
            this.userPagos1.TipoTramite           = 0;
            this.userPagos1.tipoTramiteINM        = Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN;
            this.userPagos1.TramiteInm            = null;

            // timer1
            this.timer1.Interval = 150;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            // groupBox1
            this.groupBox1.Controls.Add(this.rbtSubsanado);
            this.groupBox1.Controls.Add(this.rbtObservado);
            this.groupBox1.Location = new System.Drawing.Point(370, 239);
            this.groupBox1.Name     = "groupBox1";
            this.groupBox1.Size     = new System.Drawing.Size(389, 31);
            this.groupBox1.TabIndex = 1014;
            this.groupBox1.TabStop  = false;
            this.groupBox1.Visible  = false;

            // rbtSubsanado
            this.rbtSubsanado.AutoSize = true;
            this.rbtSubsanado.Font     = new System.Drawing.Font("Microsoft Sans Serif", 6.75F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtSubsanado.Location = new System.Drawing.Point(233, 10);
            this.rbtSubsanado.Name     = "rbtSubsanado";
            this.rbtSubsanado.Size     = new System.Drawing.Size(150, 16);
            this.rbtSubsanado.TabIndex = 1;
            this.rbtSubsanado.TabStop  = true;
            this.rbtSubsanado.Text     = "BIOMETRÍAS SUBSANADAS";
            this.rbtSubsanado.UseVisualStyleBackColor = true;
            this.rbtSubsanado.Click += new System.EventHandler(this.rbtSubsanado_Click);

            // rbtObservado
            this.rbtObservado.AutoSize  = true;
            this.rbtObservado.BackColor = System.Drawing.Color.YellowGreen;
            this.rbtObservado.Font      = new System.Drawing.Font("Microsoft Sans Serif", 6.75F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtObservado.Location  = new System.Drawing.Point(7, 10);
            this.rbtObservado.Name      = "rbtObservado";
            this.rbtObservado.Size      = new System.Drawing.Size(207, 16);
            this.rbtObservado.TabIndex  = 0;
            this.rbtObservado.TabStop   = true;
            this.rbtObservado.Text      = "OBSERVADO POR DATOS BIOMÉTRICOS";
            this.rbtObservado.UseVisualStyleBackColor = false;
            this.rbtObservado.Click += new System.EventHandler(this.rbtObservado_Click);

            // lblAmpliacionPlazoCPP
            this.lblAmpliacionPlazoCPP.AutoSize  = true;
            this.lblAmpliacionPlazoCPP.Font      = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmpliacionPlazoCPP.ForeColor = System.Drawing.Color.Red;
            this.lblAmpliacionPlazoCPP.Location  = new System.Drawing.Point(6, 457);
            this.lblAmpliacionPlazoCPP.Name      = "lblAmpliacionPlazoCPP";
            this.lblAmpliacionPlazoCPP.AutoSize  = false;
            this.lblAmpliacionPlazoCPP.Size      = new System.Drawing.Size(760, 30);
            this.lblAmpliacionPlazoCPP.TabIndex  = 1012;
            this.lblAmpliacionPlazoCPP.Text      = "";

            this.ClientSize = new System.Drawing.Size(779, 537);
            this.Controls.Add(this.panel2);

            ((System.ComponentModel.ISupportInitialize)(this.EtapasBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PagosBindingSource)).EndInit();
            this.panel2.ResumeLayout(false);
            this.TabCCM.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gbxAlertas.ResumeLayout(false);
            this.gbxAlertas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlertas)).EndInit();
            this.grupoCCM.ResumeLayout(false);
            this.grupoCCM.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.BindingSource EtapasBindingSource;
        private System.Windows.Forms.BindingSource PagosBindingSource;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl TabCCM;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnRevDoc;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtSubsanado;
        private System.Windows.Forms.RadioButton rbtObservado;
        private System.Windows.Forms.GroupBox gbxAlertas;
        private System.Windows.Forms.Button btnRptAlertas;
        private System.Windows.Forms.Button btnVerificarAlertas;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.DataGridView dgvAlertas;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroTram;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNombreAlerta;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewImageColumn Column5;
        private System.Windows.Forms.Label lblApelacion;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grupoCCM;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbLugarEntrega;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox chkRegResid;
        private System.Windows.Forms.CheckBox chkAMSur;
        private System.Windows.Forms.CheckBox chkCArg;
        private System.Windows.Forms.ComboBox cmdTipoCalidad;
        private System.Windows.Forms.Button cmdQuitarEntidad;
        private System.Windows.Forms.Label lbleval;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaVenci;
        private System.Windows.Forms.Label label18;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaApro;
        private System.Windows.Forms.Label label4;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlTiempoVisa;
        private System.Windows.Forms.Button CmdGrabar;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFecha;
        private System.Windows.Forms.Label grupoCal;
        private System.Windows.Forms.Label ctlDesTipoCalActual;
        private System.Windows.Forms.Label ctlDescTipoCal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ctlCodCalmigActual;
        private System.Windows.Forms.TextBox ctlCodEntidad;
        private System.Windows.Forms.Label ctlEntidad;
        private System.Windows.Forms.Button cmdEntidad;
        private System.Windows.Forms.Button cmdFichaEntidad;
        private System.Windows.Forms.Label ctlCalMigNueva;
        private System.Windows.Forms.TextBox ctlCodCalmigNueva;
        private System.Windows.Forms.Label ctlDesCalmigActual;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private Torbeto.Sim.Interfaz.Inm.UserTramite userTramite1;
        private System.Windows.Forms.TabPage tabPage2;
        private Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas userEtapas1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label6;
        private Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos userPagos1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblAmpliacionPlazoCPP;
    }
}
