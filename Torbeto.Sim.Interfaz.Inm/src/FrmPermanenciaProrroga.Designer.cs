using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmPermanenciaProrroga
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label13;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label10;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabProrroga = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdquitar = new System.Windows.Forms.Button();
            this.cmdver = new System.Windows.Forms.Button();
            this.ctlEntidad = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.cmdEntidadAsociar = new System.Windows.Forms.Button();
            this.ctlCodEntidad = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.cmdActDatExt = new System.Windows.Forms.Button();
            this.grupoProrroga = new System.Windows.Forms.GroupBox();
            this.lblSus = new System.Windows.Forms.Label();
            this.ctlFechaProrroga = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.lblnumpro = new System.Windows.Forms.Label();
            this.cmdGrabDP = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.ctlFechaNumResDir = new System.Windows.Forms.Label();
            this.ctlRD = new System.Windows.Forms.Label();
            this.cmdResolucion = new System.Windows.Forms.Button();
            this.grupoCE = new System.Windows.Forms.GroupBox();
            this.lblCeFinsc2 = new System.Windows.Forms.Label();
            this.lblCeFvencRes2 = new System.Windows.Forms.Label();
            this.lblCeFexpir = new System.Windows.Forms.Label();
            this.lblCeFexp = new System.Windows.Forms.Label();
            this.ctlNumPasaporte = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.lblNroCE = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.UT = new UserTramite();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label17 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.UE = new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.UP = new Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos();
            this.UB = new UserBeneficiario();
            this.cmdDocumentosAdjuntos = new System.Windows.Forms.Button();
            this.cmdHojaRuta = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pagosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.exoneracionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.EtapasBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.etapaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.personaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ProrrogaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridPagos = new Torbeto.Sim.Interfaz.Comun.UserControls.Grid(this.components);
            label13 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            this.tabProrroga.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grupoProrroga.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.grupoCE.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pagosBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exoneracionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EtapasBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etapaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.personaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProrrogaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPagos)).BeginInit();
            this.SuspendLayout();
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label13.ForeColor = System.Drawing.SystemColors.ControlText;
            label13.Location = new System.Drawing.Point(268, 69);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(43, 13);
            label13.TabIndex = 81;
            label13.Text = "Fecha :";
            label13.Visible = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = System.Drawing.SystemColors.ControlText;
            label2.Location = new System.Drawing.Point(51, 70);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(46, 13);
            label2.TabIndex = 79;
            label2.Text = "Nº Vez :";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.ForeColor = System.Drawing.SystemColors.ControlText;
            label3.Location = new System.Drawing.Point(17, 34);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(80, 13);
            label3.TabIndex = 78;
            label3.Text = "Caduca el día :";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label10.ForeColor = System.Drawing.SystemColors.ControlText;
            label10.Location = new System.Drawing.Point(85, 68);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(64, 13);
            label10.TabIndex = 75;
            label10.Text = "Nro.  R. D. :";
            label10.Visible = false;
            // 
            // tabProrroga
            // 
            this.tabProrroga.Controls.Add(this.tabPage1);
            this.tabProrroga.Controls.Add(this.tabPage2);
            this.tabProrroga.Controls.Add(this.tabPage3);
            this.tabProrroga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabProrroga.HotTrack = true;
            this.tabProrroga.Location = new System.Drawing.Point(3, 6);
            this.tabProrroga.Name = "tabProrroga";
            this.tabProrroga.SelectedIndex = 0;
            this.tabProrroga.Size = new System.Drawing.Size(765, 490);
            this.tabProrroga.TabIndex = 0;
            this.tabProrroga.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabProrroga_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.cmdActDatExt);
            this.tabPage1.Controls.Add(this.grupoProrroga);
            this.tabPage1.Controls.Add(this.grupoCE);
            this.tabPage1.Controls.Add(this.UB);
            this.tabPage1.Controls.Add(this.UT);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(757, 464);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "Datos Generales";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.cmdquitar);
            this.panel2.Controls.Add(this.cmdver);
            this.panel2.Controls.Add(this.ctlEntidad);
            this.panel2.Controls.Add(this.cmdEntidadAsociar);
            this.panel2.Controls.Add(this.ctlCodEntidad);
            this.panel2.Enabled = false;
            this.panel2.Location = new System.Drawing.Point(375, 181);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(371, 56);
            this.panel2.TabIndex = 163;
            this.panel2.Visible = false;
            // 
            // cmdquitar
            // 
            this.cmdquitar.ForeColor = System.Drawing.Color.Black;
            this.cmdquitar.Location = new System.Drawing.Point(285, 30);
            this.cmdquitar.Name = "cmdquitar";
            this.cmdquitar.Size = new System.Drawing.Size(59, 23);
            this.cmdquitar.TabIndex = 92;
            this.cmdquitar.Text = "&Quitar";
            this.cmdquitar.UseVisualStyleBackColor = true;
            this.cmdquitar.Click += new System.EventHandler(this.cmdquitar_Click);
            // 
            // cmdver
            // 
            this.cmdver.ForeColor = System.Drawing.Color.Black;
            this.cmdver.Location = new System.Drawing.Point(222, 30);
            this.cmdver.Name = "cmdver";
            this.cmdver.Size = new System.Drawing.Size(59, 23);
            this.cmdver.TabIndex = 91;
            this.cmdver.Text = "&Ver";
            this.cmdver.UseVisualStyleBackColor = true;
            this.cmdver.Click += new System.EventHandler(this.cmdver_Click);
            // 
            // ctlEntidad
            // 
            this.ctlEntidad.BackColor = System.Drawing.SystemColors.Window;
            this.ctlEntidad.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlEntidad.Comment = "";
            this.ctlEntidad.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlEntidad.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlEntidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlEntidad.Location = new System.Drawing.Point(64, 7);
            this.ctlEntidad.Name = "ctlEntidad";
            this.ctlEntidad.ReadOnly = true;
            this.ctlEntidad.Size = new System.Drawing.Size(300, 20);
            this.ctlEntidad.TabIndex = 89;
            // 
            // cmdEntidadAsociar
            // 
            this.cmdEntidadAsociar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdEntidadAsociar.ForeColor = System.Drawing.Color.Black;
            this.cmdEntidadAsociar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEntidadAsociar.Location = new System.Drawing.Point(7, 5);
            this.cmdEntidadAsociar.Name = "cmdEntidadAsociar";
            this.cmdEntidadAsociar.Size = new System.Drawing.Size(52, 23);
            this.cmdEntidadAsociar.TabIndex = 90;
            this.cmdEntidadAsociar.TabStop = false;
            this.cmdEntidadAsociar.Text = "Entidad";
            this.cmdEntidadAsociar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEntidadAsociar.UseVisualStyleBackColor = false;
            this.cmdEntidadAsociar.Click += new System.EventHandler(this.cmdEntidadAsociar_Click);
            // 
            // ctlCodEntidad
            // 
            this.ctlCodEntidad.BackColor = System.Drawing.SystemColors.Window;
            this.ctlCodEntidad.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlCodEntidad.Comment = "";
            this.ctlCodEntidad.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlCodEntidad.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlCodEntidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlCodEntidad.Location = new System.Drawing.Point(70, 7);
            this.ctlCodEntidad.Name = "ctlCodEntidad";
            this.ctlCodEntidad.Size = new System.Drawing.Size(49, 18);
            this.ctlCodEntidad.TabIndex = 88;
            // 
            // cmdActDatExt
            // 
            this.cmdActDatExt.BackColor = System.Drawing.SystemColors.Control;
            this.cmdActDatExt.Enabled = false;
            this.cmdActDatExt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdActDatExt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdActDatExt.Location = new System.Drawing.Point(192, 387);
            this.cmdActDatExt.Name = "cmdActDatExt";
            this.cmdActDatExt.Size = new System.Drawing.Size(163, 27);
            this.cmdActDatExt.TabIndex = 114;
            this.cmdActDatExt.Text = "Actualizar Datos Personas";
            this.cmdActDatExt.UseVisualStyleBackColor = false;
            this.cmdActDatExt.Click += new System.EventHandler(this.cmdActDatExt_Click);
            this.cmdActDatExt.Visible = false;
            // 
            // grupoProrroga
            // 
            this.grupoProrroga.Controls.Add(this.lblSus);
            this.grupoProrroga.Controls.Add(this.ctlFechaProrroga);
            this.grupoProrroga.Controls.Add(label3);
            this.grupoProrroga.Controls.Add(this.lblnumpro);
            this.grupoProrroga.Controls.Add(label2);
            this.grupoProrroga.Controls.Add(this.cmdGrabDP);
            this.grupoProrroga.Controls.Add(this.pictureBox4);
            this.grupoProrroga.Controls.Add(this.ctlFechaNumResDir);
            this.grupoProrroga.Controls.Add(this.ctlRD);
            this.grupoProrroga.Controls.Add(label13);
            this.grupoProrroga.Controls.Add(label10);
            this.grupoProrroga.Controls.Add(this.cmdResolucion);
            this.grupoProrroga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoProrroga.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grupoProrroga.Location = new System.Drawing.Point(373, 68);
            this.grupoProrroga.Name = "grupoProrroga";
            this.grupoProrroga.Size = new System.Drawing.Size(375, 107);
            this.grupoProrroga.TabIndex = 83;
            this.grupoProrroga.TabStop = false;
            this.grupoProrroga.Text = "Datos de la Prorroga";
            this.grupoProrroga.Enter += new System.EventHandler(this.grupoProrroga_Enter);
            // 
            // lblSus
            // 
            this.lblSus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSus.ForeColor = System.Drawing.Color.Black;
            this.lblSus.Location = new System.Drawing.Point(141, 57);
            this.lblSus.Name = "lblSus";
            this.lblSus.Size = new System.Drawing.Size(219, 43);
            this.lblSus.TabIndex = 119;
            this.lblSus.Text = "* Ingresar la fecha de prórroga de residencia sólo cuando tiene la calidad migratoria de 'SUSPENDIDA'";
            this.lblSus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblSus.Visible = false;
            // 
            // ctlFechaProrroga
            // 
            this.ctlFechaProrroga.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFechaProrroga.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlFechaProrroga.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFechaProrroga.ForeColor = System.Drawing.Color.Maroon;
            this.ctlFechaProrroga.Location = new System.Drawing.Point(99, 30);
            this.ctlFechaProrroga.Mask = "00/00/0000";
            this.ctlFechaProrroga.Name = "ctlFechaProrroga";
            this.ctlFechaProrroga.ReadOnly = true;
            this.ctlFechaProrroga.Size = new System.Drawing.Size(83, 21);
            this.ctlFechaProrroga.TabIndex = 114;
            this.ctlFechaProrroga.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ctlFechaProrroga.ValidatingType = typeof(System.DateTime);
            this.ctlFechaProrroga.Validating += new System.ComponentModel.CancelEventHandler(this.ctlFechaProrroga_Validating);
            // 
            // lblnumpro
            // 
            this.lblnumpro.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblnumpro.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblnumpro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnumpro.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblnumpro.Location = new System.Drawing.Point(100, 67);
            this.lblnumpro.Name = "lblnumpro";
            this.lblnumpro.Size = new System.Drawing.Size(35, 18);
            this.lblnumpro.TabIndex = 117;
            this.lblnumpro.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdGrabDP
            // 
            this.cmdGrabDP.BackColor = System.Drawing.SystemColors.Control;
            this.cmdGrabDP.Enabled = false;
            this.cmdGrabDP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdGrabDP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdGrabDP.Location = new System.Drawing.Point(224, 28);
            this.cmdGrabDP.Name = "cmdGrabDP";
            this.cmdGrabDP.Size = new System.Drawing.Size(115, 27);
            this.cmdGrabDP.TabIndex = 113;
            this.cmdGrabDP.Text = "Grabar  Prorroga";
            this.cmdGrabDP.UseVisualStyleBackColor = false;
            this.cmdGrabDP.Click += new System.EventHandler(this.cmdGrabDP_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox4.Location = new System.Drawing.Point(6, 13);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(363, 90);
            this.pictureBox4.TabIndex = 162;
            this.pictureBox4.TabStop = false;
            // 
            // ctlFechaNumResDir
            // 
            this.ctlFechaNumResDir.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFechaNumResDir.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlFechaNumResDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFechaNumResDir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlFechaNumResDir.Location = new System.Drawing.Point(270, 67);
            this.ctlFechaNumResDir.Name = "ctlFechaNumResDir";
            this.ctlFechaNumResDir.Size = new System.Drawing.Size(89, 18);
            this.ctlFechaNumResDir.TabIndex = 116;
            this.ctlFechaNumResDir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctlFechaNumResDir.Visible = false;
            // 
            // ctlRD
            // 
            this.ctlRD.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlRD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlRD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlRD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlRD.Location = new System.Drawing.Point(82, 66);
            this.ctlRD.Name = "ctlRD";
            this.ctlRD.Size = new System.Drawing.Size(109, 18);
            this.ctlRD.TabIndex = 115;
            this.ctlRD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctlRD.Visible = false;
            // 
            // cmdResolucion
            // 
            this.cmdResolucion.BackColor = System.Drawing.SystemColors.Control;
            this.cmdResolucion.Enabled = false;
            this.cmdResolucion.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdResolucion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdResolucion.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.docR;
            this.cmdResolucion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdResolucion.Location = new System.Drawing.Point(248, 56);
            this.cmdResolucion.Name = "cmdResolucion";
            this.cmdResolucion.Size = new System.Drawing.Size(112, 27);
            this.cmdResolucion.TabIndex = 112;
            this.cmdResolucion.Text = "Resolución";
            this.cmdResolucion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdResolucion.UseVisualStyleBackColor = false;
            this.cmdResolucion.Visible = false;
            this.cmdResolucion.Click += new System.EventHandler(this.cmdResolucion_Click);
            // 
            // grupoCE
            // 
            this.grupoCE.Controls.Add(this.lblCeFinsc2);
            this.grupoCE.Controls.Add(this.lblCeFvencRes2);
            this.grupoCE.Controls.Add(this.lblCeFexpir);
            this.grupoCE.Controls.Add(this.lblCeFexp);
            this.grupoCE.Controls.Add(this.ctlNumPasaporte);
            this.grupoCE.Controls.Add(this.label86);
            this.grupoCE.Controls.Add(this.lblNroCE);
            this.grupoCE.Controls.Add(this.label14);
            this.grupoCE.Controls.Add(this.label16);
            this.grupoCE.Controls.Add(this.label80);
            this.grupoCE.Controls.Add(this.label79);
            this.grupoCE.Controls.Add(this.label83);
            this.grupoCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoCE.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grupoCE.Location = new System.Drawing.Point(11, 234);
            this.grupoCE.Name = "grupoCE";
            this.grupoCE.Size = new System.Drawing.Size(350, 134);
            this.grupoCE.TabIndex = 82;
            this.grupoCE.TabStop = false;
            this.grupoCE.Text = "Datos Generales CE";
            this.grupoCE.Visible = false;
            // 
            // lblCeFinsc2
            // 
            this.lblCeFinsc2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCeFinsc2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCeFinsc2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCeFinsc2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCeFinsc2.Location = new System.Drawing.Point(68, 96);
            this.lblCeFinsc2.Name = "lblCeFinsc2";
            this.lblCeFinsc2.Size = new System.Drawing.Size(78, 18);
            this.lblCeFinsc2.TabIndex = 118;
            this.lblCeFinsc2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCeFvencRes2
            // 
            this.lblCeFvencRes2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCeFvencRes2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCeFvencRes2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCeFvencRes2.ForeColor = System.Drawing.Color.Maroon;
            this.lblCeFvencRes2.Location = new System.Drawing.Point(259, 26);
            this.lblCeFvencRes2.Name = "lblCeFvencRes2";
            this.lblCeFvencRes2.Size = new System.Drawing.Size(78, 18);
            this.lblCeFvencRes2.TabIndex = 117;
            this.lblCeFvencRes2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCeFexpir
            // 
            this.lblCeFexpir.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCeFexpir.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCeFexpir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCeFexpir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCeFexpir.Location = new System.Drawing.Point(259, 60);
            this.lblCeFexpir.Name = "lblCeFexpir";
            this.lblCeFexpir.Size = new System.Drawing.Size(78, 18);
            this.lblCeFexpir.TabIndex = 92;
            this.lblCeFexpir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCeFexp
            // 
            this.lblCeFexp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCeFexp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCeFexp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCeFexp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCeFexp.Location = new System.Drawing.Point(68, 60);
            this.lblCeFexp.Name = "lblCeFexp";
            this.lblCeFexp.Size = new System.Drawing.Size(78, 18);
            this.lblCeFexp.TabIndex = 91;
            this.lblCeFexp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlNumPasaporte
            // 
            this.ctlNumPasaporte.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNumPasaporte.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlNumPasaporte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNumPasaporte.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlNumPasaporte.Location = new System.Drawing.Point(259, 96);
            this.ctlNumPasaporte.Name = "ctlNumPasaporte";
            this.ctlNumPasaporte.Size = new System.Drawing.Size(78, 18);
            this.ctlNumPasaporte.TabIndex = 90;
            this.ctlNumPasaporte.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label86.ForeColor = System.Drawing.Color.Black;
            this.label86.Location = new System.Drawing.Point(171, 62);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(88, 13);
            this.label86.TabIndex = 90;
            this.label86.Text = "Fec. Caducidad :";
            // 
            // lblNroCE
            // 
            this.lblNroCE.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNroCE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNroCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNroCE.ForeColor = System.Drawing.Color.Maroon;
            this.lblNroCE.Location = new System.Drawing.Point(67, 27);
            this.lblNroCE.Name = "lblNroCE";
            this.lblNroCE.Size = new System.Drawing.Size(78, 18);
            this.lblNroCE.TabIndex = 87;
            this.lblNroCE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(12, 30);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 13);
            this.label14.TabIndex = 86;
            this.label14.Text = "Nº. CE :";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(173, 99);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 13);
            this.label16.TabIndex = 77;
            this.label16.Text = "Nro. Pasaporte :";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label80.ForeColor = System.Drawing.Color.Black;
            this.label80.Location = new System.Drawing.Point(7, 97);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(59, 13);
            this.label80.TabIndex = 86;
            this.label80.Text = "F. Inscrip. :";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label79.ForeColor = System.Drawing.Color.Black;
            this.label79.Location = new System.Drawing.Point(146, 28);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(116, 13);
            this.label79.TabIndex = 84;
            this.label79.Text = " Vcto. Residencia :";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label83.ForeColor = System.Drawing.Color.Black;
            this.label83.Location = new System.Drawing.Point(8, 62);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(58, 13);
            this.label83.TabIndex = 74;
            this.label83.Text = "F. Exped. :";
            // 
            // UT
            // 
            this.UT.Garante = null;
            this.UT.Location = new System.Drawing.Point(0, 4);
            this.UT.MinimumSize = new System.Drawing.Size(743, 397);
            this.UT.MostrarAbandono = false;
            this.UT.MostrarDenegar = false;
            this.UT.MostrarDesestimiento = false;
            this.UT.MostrarNoPresentada = false;
            this.UT.Name = "UT";
            this.UT.Representante = null;
            this.UT.Size = new System.Drawing.Size(752, 454);
            this.UT.TabIndex = 0;
            this.UT.TipoTramite = TipoTramiteIMN.PRO_PERM;
            this.UT.TramiteInm = null;
            this.UT.Load += new System.EventHandler(this.UT_Load);
            this.UT.EtapasAprobar += new UserTramite.CargaEtapasAprobar(this.UT_EtapasAprobar);
            this.UT.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(this.UT_EtapasRegistrar);
            this.UT.LimpiarControles += new UserTramite.LimpiarControlesDelegate(this.UT_LimpiarControles);
            this.UT.TramiteCargado += new UserTramite.TramiteInmDelegate(this.UT_TramiteCargado);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.label59);
            this.tabPage2.Controls.Add(this.UE);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(757, 464);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Text = "Etapas";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.SystemColors.Desktop;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(545, 185);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(91, 13);
            this.label17.TabIndex = 191;
            this.label17.Text = "Observaciones";
            this.label17.Visible = false;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.BackColor = System.Drawing.SystemColors.Desktop;
            this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label59.ForeColor = System.Drawing.Color.White;
            this.label59.Location = new System.Drawing.Point(545, 126);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(90, 13);
            this.label59.TabIndex = 178;
            this.label59.Text = "Representante";
            this.label59.Visible = false;
            // 
            // UE
            // 
            this.UE.Agregado = null;
            this.UE.EtapaTramiteInm = null;
            this.UE.ForeColor = System.Drawing.Color.Black;
            this.UE.Garante = null;
            this.UE.GaranteTemp = null;
            this.UE.HabilitarGrabarEtapa = true;
            this.UE.HeightGrilla = 120;
            this.UE.IdCalidad = 0;
            this.UE.ListaEtapaTramite = null;
            this.UE.Location = new System.Drawing.Point(3, 7);
            this.UE.LocationAprobarRegistrar = new System.Drawing.Point(654, 272);
            this.UE.MinimumSize = new System.Drawing.Size(743, 397);
            this.UE.MostrarGarante = false;
            this.UE.MostrarMensaje = true;
            this.UE.Name = "UE";
            this.UE.RepresentanteTemp = null;
            this.UE.Size = new System.Drawing.Size(743, 397);
            this.UE.TabIndex = 0;
            this.UE.TipoCalida = 0;
            this.UE.TipoTramite = 0;
            this.UE.tipoTramiteINM = TipoTramiteIMN.PRO_PERM;
            this.UE.TramiteInm = null;
            this.UE.EtapasAprobar += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasAprobar(this.UE_EtapasAprobar);
            this.UE.EtapasRegistrar += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasRegistrar(this.UE_EtapasRegistrar);
            this.UE.TramiteInmDatos += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.DatosTramiteInm(this.UE_TramiteInmDatos);
            this.UE.EtapasAprobo += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasAprobar(this.UE_EtapasAprobo);
            this.UE.EtapasRegistro += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasRegistrar(this.UE_EtapasRegistro);
            this.UE.ValidarPagos += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.ValidarPagosRegistrados(this.UE_ValidarPagos);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label28);
            this.tabPage3.Controls.Add(this.UP);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(757, 464);
            this.tabPage3.TabIndex = 5;
            this.tabPage3.Text = "Pagos";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.SystemColors.Desktop;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label28.Location = new System.Drawing.Point(187, 11);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(369, 25);
            this.label28.TabIndex = 44;
            this.label28.Text = "Pagos  -  Prórroga de Residencia ";
            // 
            // UP
            // 
            this.UP.DiasMulta = 0;
            this.UP.ForeColor = System.Drawing.Color.Black;
            this.UP.HabilitarExonerar = true;
            this.UP.HabilitarGrabar = true;
            this.UP.HabilitarOrdenCobranza = false;
            this.UP.Location = new System.Drawing.Point(8, 6);
            this.UP.MenuEditarMulta = true;
            this.UP.MinimumSize = new System.Drawing.Size(148, 79);
            this.UP.MostrarExonerar = false;
            this.UP.MostrarGrabar = false;
            this.UP.MostrarOrdenCobranza = false;
            this.UP.Multa = false;
            this.UP.Name = "UP";
            this.UP.NombreFormulario = null;
            this.UP.Size = new System.Drawing.Size(740, 292);
            this.UP.SoloLecturaGrilla = false;
            this.UP.TabIndex = 0;
            this.UP.TipoCalidad = null;
            this.UP.TipoTramite = 0;
            this.UP.tipoTramiteINM = TipoTramiteIMN.PRO_PERM;
            this.UP.TramiteInm = null;
            // 
            // UB
            // 
            this.UB.Location = new System.Drawing.Point(1, 65);
            this.UB.Name = "UB";
            this.UB.Persona = null;
            this.UB.PersonaMultiple = false;
            this.UB.Size = new System.Drawing.Size(366, 169);
            this.UB.TabIndex = 1;
            this.UB.TipoTramite = TipoTramiteIMN.PRO_PERM;
            this.UB.TramiteInm = null;
            this.UB.UsuarioCambiado += new UserBeneficiario.CambiarUsuario(this.UB_UsuarioCambiado);
            this.UB.TramiteCargado += new UserBeneficiario.CargaTramiteInm(this.UB_TramiteCargado);
            // 
            // cmdDocumentosAdjuntos
            // 
            this.cmdDocumentosAdjuntos.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDocumentosAdjuntos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDocumentosAdjuntos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdDocumentosAdjuntos.Location = new System.Drawing.Point(14, 502);
            this.cmdDocumentosAdjuntos.Name = "cmdDocumentosAdjuntos";
            this.cmdDocumentosAdjuntos.Size = new System.Drawing.Size(237, 27);
            this.cmdDocumentosAdjuntos.TabIndex = 107;
            this.cmdDocumentosAdjuntos.Text = "Ver Documentos Adjuntos al Expediente";
            this.cmdDocumentosAdjuntos.UseVisualStyleBackColor = false;
            this.cmdDocumentosAdjuntos.Click += new System.EventHandler(this.cmdDocumentosAdjuntos_Click);
            // 
            // cmdHojaRuta
            // 
            this.cmdHojaRuta.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHojaRuta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHojaRuta.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdHojaRuta.Location = new System.Drawing.Point(649, 502);
            this.cmdHojaRuta.Name = "cmdHojaRuta";
            this.cmdHojaRuta.Size = new System.Drawing.Size(102, 27);
            this.cmdHojaRuta.TabIndex = 106;
            this.cmdHojaRuta.Text = "&Hoja de Ruta";
            this.cmdHojaRuta.UseVisualStyleBackColor = false;
            this.cmdHojaRuta.Click += new System.EventHandler(this.cmdHojaRuta_Click);
            // 
            // pagosBindingSource
            // 
            this.pagosBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Pagos);
            // 
            // exoneracionBindingSource
            // 
            this.exoneracionBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Exoneracion);
            // 
            // EtapasBindingSource
            // 
            this.EtapasBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.EtapaTramiteInm);
            // 
            // etapaBindingSource
            // 
            this.etapaBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Etapa);
            // 
            // personaBindingSource
            // 
            this.personaBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Persona);
            // 
            // ProrrogaBindingSource
            // 
            this.ProrrogaBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Prorroga);
            // 
            // gridPagos
            // 
            this.gridPagos.AllowUserToAddRows = false;
            this.gridPagos.AllowUserToDeleteRows = false;
            this.gridPagos.AllowUserToResizeRows = false;
            this.gridPagos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridPagos.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridPagos.ColumnaSalto = "nroReciboDataGridViewTextBoxColumn";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPagos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridPagos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridPagos.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridPagos.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridPagos.EstadoRowValidating = false;
            this.gridPagos.Location = new System.Drawing.Point(22, 43);
            this.gridPagos.MultiSelect = false;
            this.gridPagos.Name = "gridPagos";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPagos.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridPagos.Size = new System.Drawing.Size(695, 107);
            this.gridPagos.TabIndex = 160;
            // 
            // FrmPermanenciaProrroga
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(772, 533);
            this.Controls.Add(this.tabProrroga);
            this.Controls.Add(this.cmdDocumentosAdjuntos);
            this.Controls.Add(this.cmdHojaRuta);
            this.ForeColor = System.Drawing.Color.Red;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(780, 600);
            this.MinimumSize = new System.Drawing.Size(780, 500);
            this.Name = "FrmProrrogaResidencia";
            this.Text = "Prorroga de Permanencia";
            this.Load += new System.EventHandler(this.FrmPermanenciaProrroga_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPermanenciaProrroga_KeyDown);
            this.tabProrroga.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grupoProrroga.ResumeLayout(false);
            this.grupoProrroga.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.grupoCE.ResumeLayout(false);
            this.grupoCE.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pagosBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exoneracionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EtapasBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etapaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.personaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProrrogaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPagos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabProrroga;
        private System.Windows.Forms.Button cmdDocumentosAdjuntos;
        private System.Windows.Forms.Button cmdHojaRuta;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.BindingSource pagosBindingSource;
        private System.Windows.Forms.BindingSource etapaBindingSource;
        private System.Windows.Forms.BindingSource exoneracionBindingSource;
        private System.Windows.Forms.BindingSource EtapasBindingSource;
        private System.Windows.Forms.BindingSource personaBindingSource;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private UserTramite UT;
        private UserBeneficiario UB;
        private Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas UE;
        private System.Windows.Forms.GroupBox grupoProrroga;
        private System.Windows.Forms.GroupBox grupoCE;
        private System.Windows.Forms.Label lblCeFexpir;
        private System.Windows.Forms.Label lblCeFexp;
        private System.Windows.Forms.Label ctlNumPasaporte;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label lblNroCE;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label83;
        private Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos UP;
        private Torbeto.Sim.Interfaz.Comun.UserControls.Grid gridPagos;
        private System.Windows.Forms.Button cmdResolucion;
        private System.Windows.Forms.Button cmdGrabDP;
        public Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaProrroga;
        private System.Windows.Forms.BindingSource ProrrogaBindingSource;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblnumpro;
        private System.Windows.Forms.Label ctlFechaNumResDir;
        private System.Windows.Forms.Label ctlRD;
        private System.Windows.Forms.Label lblCeFinsc2;
        private System.Windows.Forms.Label lblCeFvencRes2;
        private System.Windows.Forms.Button cmdActDatExt;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button cmdquitar;
        private System.Windows.Forms.Button cmdver;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlEntidad;
        private System.Windows.Forms.Button cmdEntidadAsociar;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlCodEntidad;
        private System.Windows.Forms.Label lblSus;
    }
}
