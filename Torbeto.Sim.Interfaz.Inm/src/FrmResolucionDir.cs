/*
 * Lays out one dialog with a fixed width of 576 pixels and a height between 450 and 556. Its
 * single anchored panel holds a general data group, a reference document group, observation and
 * initials fields, a support text box, and the save, print, project, delete and close buttons. All
 * controls are created first; each container's layout is then suspended while properties are set
 * and children added, and resumed at the end. Input checks and button actions are wired to this
 * class's Validating, TextChanged, KeyDown, CheckedChanged and Click handlers, and Load and
 * FormClosing to the form itself.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using System.Drawing.Printing;
using Thread = System.Threading.Thread;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmResolucionDir : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds every control. Layout stays suspended until all children are added and placed, so
        /// anchoring and sizing run once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.TxtSustento = new Texto();
            this.label4 = new System.Windows.Forms.Label();
            this.lblmsjTitulo = new System.Windows.Forms.Label();
            this.cmdSustento = new System.Windows.Forms.Button();
            this.chkRDesest = new System.Windows.Forms.CheckBox();
            this.groupBoxChecRG = new System.Windows.Forms.GroupBox();
            this.chk_res_fueraPlazo = new System.Windows.Forms.CheckBox();
            this.chk_res_fueraPais = new System.Windows.Forms.CheckBox();
            this.chkRAnul = new System.Windows.Forms.CheckBox();
            this.chkRImp = new System.Windows.Forms.CheckBox();
            this.btnRGImprocedente = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtPar1 = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.txtPar3 = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.txtPar2 = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlElimInf = new System.Windows.Forms.Button();
            this.grupoIniciales = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.DirecGen = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label5 = new System.Windows.Forms.Label();
            this.SubDirc = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.Oper = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.DirInm = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.cmdImprimir = new System.Windows.Forms.Button();
            this.cmdSalir = new System.Windows.Forms.Button();
            this.cmdGrabar = new System.Windows.Forms.Button();
            this.ctlObservaciones = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.lblObervacion = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ctlNroDocRef = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label8 = new System.Windows.Forms.Label();
            this.mkdFechaDocRef = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.label7 = new System.Windows.Forms.Label();
            this.cmdBuscarDoc = new System.Windows.Forms.Button();
            this.ctlDocumentoRef = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlIdDocumentoRef = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label6 = new System.Windows.Forms.Label();
            this.ctlNomDependencia = new System.Windows.Forms.Label();
            this.ctlIdDependencia = new System.Windows.Forms.Label();
            this.grbDatosGenerales = new System.Windows.Forms.GroupBox();
            this.mkdFechaEnvio = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.mkdFechaEmision = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlNroTramite = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlAsunto = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlDestinatario = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlNroOficio = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.LblResolucion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDesTramite = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.grBGrupoArt = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtGrupoArt = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.panel1.SuspendLayout();
            this.groupBoxChecRG.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grupoIniciales.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grbDatosGenerales.SuspendLayout();
            this.grBGrupoArt.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.TxtSustento);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblmsjTitulo);
            this.panel1.Controls.Add(this.cmdSustento);
            this.panel1.Controls.Add(this.chkRDesest);
            this.panel1.Controls.Add(this.groupBoxChecRG);
            this.panel1.Controls.Add(this.chkRAnul);
            this.panel1.Controls.Add(this.chkRImp);
            this.panel1.Controls.Add(this.btnRGImprocedente);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.ctlElimInf);
            this.panel1.Controls.Add(this.grupoIniciales);
            this.panel1.Controls.Add(this.lblMensaje);
            this.panel1.Controls.Add(this.cmdImprimir);
            this.panel1.Controls.Add(this.cmdSalir);
            this.panel1.Controls.Add(this.cmdGrabar);
            this.panel1.Controls.Add(this.ctlObservaciones);
            this.panel1.Controls.Add(this.lblObervacion);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.ctlNomDependencia);
            this.panel1.Controls.Add(this.ctlIdDependencia);
            this.panel1.Controls.Add(this.grbDatosGenerales);
            this.panel1.Controls.Add(this.grBGrupoArt);
            this.panel1.Location = new System.Drawing.Point(3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(552, 514);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // TxtSustento
            // 
            this.TxtSustento.BackColorFocus = System.Drawing.SystemColors.Info;
            this.TxtSustento.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtSustento.Comment = "";
            this.TxtSustento.DisabledBackColor = System.Drawing.Color.Empty;
            this.TxtSustento.DisabledForeColor = System.Drawing.Color.Empty;
            this.TxtSustento.Enabled = false;
            this.TxtSustento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.TxtSustento.Location = new System.Drawing.Point(119, 319);
            this.TxtSustento.MaxLength = 2000;
            this.TxtSustento.Multiline = true;
            this.TxtSustento.Name = "TxtSustento";
            this.TxtSustento.Size = new System.Drawing.Size(429, 86);
            this.TxtSustento.TabIndex = 340;
            this.TxtSustento.Enabled = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(14, 322);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 339;
            this.label4.Text = "Sustento :";
            // 
            // lblmsjTitulo
            // 
            this.lblmsjTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblmsjTitulo.ForeColor = System.Drawing.Color.Red;
            this.lblmsjTitulo.Location = new System.Drawing.Point(32, 6);
            this.lblmsjTitulo.Name = "lblmsjTitulo";
            this.lblmsjTitulo.Size = new System.Drawing.Size(107, 18);
            this.lblmsjTitulo.TabIndex = 338;
            this.lblmsjTitulo.Text = "###########";
            // 
            // cmdSustento
            // 
            this.cmdSustento.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSustento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSustento.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSustento.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.DOC11M;
            this.cmdSustento.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSustento.Location = new System.Drawing.Point(146, 411);
            this.cmdSustento.Name = "cmdSustento";
            this.cmdSustento.Size = new System.Drawing.Size(94, 30);
            this.cmdSustento.TabIndex = 335;
            this.cmdSustento.Text = "Proyectar";
            this.cmdSustento.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSustento.UseVisualStyleBackColor = false;
            this.cmdSustento.Click += new EventHandler(this.cmdSustento_Click_1);
            // 
            // chkRDesest
            // 
            this.chkRDesest.AutoSize = true;
            this.chkRDesest.Location = new System.Drawing.Point(335, 517);
            this.chkRDesest.Name = "chkRDesest";
            this.chkRDesest.Size = new System.Drawing.Size(121, 17);
            this.chkRDesest.TabIndex = 337;
            this.chkRDesest.Text = "Resol. Desistimiento";
            this.chkRDesest.UseVisualStyleBackColor = true;
            this.chkRDesest.Visible = false;
            this.chkRDesest.CheckedChanged += new System.EventHandler(this.chkRDesest_CheckedChanged);
            // 
            // groupBoxChecRG
            // 
            this.groupBoxChecRG.Controls.Add(this.chk_res_fueraPlazo);
            this.groupBoxChecRG.Controls.Add(this.chk_res_fueraPais);
            this.groupBoxChecRG.Enabled = false;
            this.groupBoxChecRG.Location = new System.Drawing.Point(80, 441);
            this.groupBoxChecRG.Name = "groupBoxChecRG";
            this.groupBoxChecRG.Size = new System.Drawing.Size(417, 38);
            this.groupBoxChecRG.TabIndex = 334;
            this.groupBoxChecRG.TabStop = false;
            // 
            // chk_res_fueraPlazo
            // 
            this.chk_res_fueraPlazo.AutoSize = true;
            this.chk_res_fueraPlazo.Location = new System.Drawing.Point(227, 13);
            this.chk_res_fueraPlazo.Name = "chk_res_fueraPlazo";
            this.chk_res_fueraPlazo.Size = new System.Drawing.Size(127, 17);
            this.chk_res_fueraPlazo.TabIndex = 338;
            this.chk_res_fueraPlazo.Text = "Resol. fuera de Plazo";
            this.chk_res_fueraPlazo.UseVisualStyleBackColor = true;
            this.chk_res_fueraPlazo.CheckedChanged += new System.EventHandler(this.chk_res_fueraPlazo_CheckedChanged);
            // 
            // chk_res_fueraPais
            // 
            this.chk_res_fueraPais.AutoSize = true;
            this.chk_res_fueraPais.Location = new System.Drawing.Point(77, 13);
            this.chk_res_fueraPais.Name = "chk_res_fueraPais";
            this.chk_res_fueraPais.Size = new System.Drawing.Size(125, 17);
            this.chk_res_fueraPais.TabIndex = 338;
            this.chk_res_fueraPais.Text = "Resol. fuera del País";
            this.chk_res_fueraPais.UseVisualStyleBackColor = true;
            this.chk_res_fueraPais.CheckedChanged += new System.EventHandler(this.chk_res_fueraPais_CheckedChanged);
            // 
            // chkRAnul
            // 
            this.chkRAnul.AutoSize = true;
            this.chkRAnul.Location = new System.Drawing.Point(91, 517);
            this.chkRAnul.Name = "chkRAnul";
            this.chkRAnul.Size = new System.Drawing.Size(123, 17);
            this.chkRAnul.TabIndex = 335;
            this.chkRAnul.Text = "Resol. de Abandono";
            this.chkRAnul.UseVisualStyleBackColor = true;
            this.chkRAnul.Visible = false;
            this.chkRAnul.CheckedChanged += new System.EventHandler(this.chkRAnul_CheckedChanged);
            // 
            // chkRImp
            // 
            this.chkRImp.AutoSize = true;
            this.chkRImp.Location = new System.Drawing.Point(220, 517);
            this.chkRImp.Name = "chkRImp";
            this.chkRImp.Size = new System.Drawing.Size(109, 17);
            this.chkRImp.TabIndex = 336;
            this.chkRImp.Text = "Resol. Denegado";
            this.chkRImp.UseVisualStyleBackColor = true;
            this.chkRImp.Visible = false;
            this.chkRImp.CheckedChanged += new System.EventHandler(this.chkRImp_CheckedChanged);
            // 
            // btnRGImprocedente
            // 
            this.btnRGImprocedente.BackColor = System.Drawing.SystemColors.Control;
            this.btnRGImprocedente.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRGImprocedente.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRGImprocedente.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Cancel;
            this.btnRGImprocedente.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRGImprocedente.Location = new System.Drawing.Point(370, 520);
            this.btnRGImprocedente.Name = "btnRGImprocedente";
            this.btnRGImprocedente.Size = new System.Drawing.Size(172, 12);
            this.btnRGImprocedente.TabIndex = 332;
            this.btnRGImprocedente.Text = "Anular R. Improcedente";
            this.btnRGImprocedente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRGImprocedente.UseVisualStyleBackColor = false;
            this.btnRGImprocedente.Click += new System.EventHandler(this.btnRGImprocedente_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtPar1);
            this.groupBox2.Controls.Add(this.txtPar3);
            this.groupBox2.Controls.Add(this.txtPar2);
            this.groupBox2.Location = new System.Drawing.Point(11, 580);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(551, 309);
            this.groupBox2.TabIndex = 332;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Resolución Improcedente";
            // 
            // txtPar1
            // 
            this.txtPar1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPar1.BackColorFocus = System.Drawing.SystemColors.Info;
            this.txtPar1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPar1.Comment = "";
            this.txtPar1.DisabledBackColor = System.Drawing.Color.Empty;
            this.txtPar1.DisabledForeColor = System.Drawing.Color.Empty;
            this.txtPar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.txtPar1.ForeColor = System.Drawing.Color.Black;
            this.txtPar1.Location = new System.Drawing.Point(9, 23);
            this.txtPar1.MaxLength = 350;
            this.txtPar1.Multiline = true;
            this.txtPar1.Name = "txtPar1";
            this.txtPar1.Size = new System.Drawing.Size(531, 65);
            this.txtPar1.TabIndex = 329;
            // 
            // txtPar3
            // 
            this.txtPar3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPar3.BackColorFocus = System.Drawing.SystemColors.Info;
            this.txtPar3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPar3.Comment = "";
            this.txtPar3.DisabledBackColor = System.Drawing.Color.Empty;
            this.txtPar3.DisabledForeColor = System.Drawing.Color.Empty;
            this.txtPar3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.txtPar3.ForeColor = System.Drawing.Color.Black;
            this.txtPar3.Location = new System.Drawing.Point(9, 227);
            this.txtPar3.MaxLength = 350;
            this.txtPar3.Multiline = true;
            this.txtPar3.Name = "txtPar3";
            this.txtPar3.Size = new System.Drawing.Size(531, 65);
            this.txtPar3.TabIndex = 331;
            // 
            // txtPar2
            // 
            this.txtPar2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPar2.BackColorFocus = System.Drawing.SystemColors.Info;
            this.txtPar2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPar2.Comment = "";
            this.txtPar2.DisabledBackColor = System.Drawing.Color.Empty;
            this.txtPar2.DisabledForeColor = System.Drawing.Color.Empty;
            this.txtPar2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.txtPar2.ForeColor = System.Drawing.Color.Black;
            this.txtPar2.Location = new System.Drawing.Point(9, 125);
            this.txtPar2.MaxLength = 350;
            this.txtPar2.Multiline = true;
            this.txtPar2.Name = "txtPar2";
            this.txtPar2.Size = new System.Drawing.Size(531, 65);
            this.txtPar2.TabIndex = 330;
            // 
            // ctlElimInf
            // 
            this.ctlElimInf.BackColor = System.Drawing.SystemColors.Control;
            this.ctlElimInf.Enabled = false;
            this.ctlElimInf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.ctlElimInf.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlElimInf.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Delete_16x;
            this.ctlElimInf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ctlElimInf.Location = new System.Drawing.Point(16, 411);
            this.ctlElimInf.Name = "ctlElimInf";
            this.ctlElimInf.Size = new System.Drawing.Size(112, 30);
            this.ctlElimInf.TabIndex = 324;
            this.ctlElimInf.TabStop = false;
            this.ctlElimInf.Text = "Eliminar N° Resol.";
            this.ctlElimInf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ctlElimInf.UseVisualStyleBackColor = false;
            this.ctlElimInf.Click += new System.EventHandler(this.ctlElimInf_Click);
            // 
            // grupoIniciales
            // 
            this.grupoIniciales.Controls.Add(this.label11);
            this.grupoIniciales.Controls.Add(this.label10);
            this.grupoIniciales.Controls.Add(this.label9);
            this.grupoIniciales.Controls.Add(this.DirecGen);
            this.grupoIniciales.Controls.Add(this.label5);
            this.grupoIniciales.Controls.Add(this.SubDirc);
            this.grupoIniciales.Controls.Add(this.Oper);
            this.grupoIniciales.Controls.Add(this.DirInm);
            this.grupoIniciales.Location = new System.Drawing.Point(307, 239);
            this.grupoIniciales.Name = "grupoIniciales";
            this.grupoIniciales.Size = new System.Drawing.Size(241, 71);
            this.grupoIniciales.TabIndex = 8;
            this.grupoIniciales.TabStop = false;
            this.grupoIniciales.Text = "Iniciales";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.label11.Location = new System.Drawing.Point(131, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(39, 13);
            this.label11.TabIndex = 330;
            this.label11.Text = "Oper. :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.label10.Location = new System.Drawing.Point(131, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 13);
            this.label10.TabIndex = 329;
            this.label10.Text = "DirInm :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.label9.Location = new System.Drawing.Point(10, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 13);
            this.label9.TabIndex = 328;
            this.label9.Text = "SubDirc :";
            // 
            // DirecGen
            // 
            this.DirecGen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.DirecGen.BackColorFocus = System.Drawing.SystemColors.Info;
            this.DirecGen.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.DirecGen.Comment = "";
            this.DirecGen.DisabledBackColor = System.Drawing.Color.Empty;
            this.DirecGen.DisabledForeColor = System.Drawing.Color.Empty;
            this.DirecGen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.DirecGen.ForeColor = System.Drawing.Color.Black;
            this.DirecGen.Location = new System.Drawing.Point(70, 19);
            this.DirecGen.MaxLength = 350;
            this.DirecGen.Name = "DirecGen";
            this.DirecGen.Size = new System.Drawing.Size(57, 20);
            this.DirecGen.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.label5.Location = new System.Drawing.Point(10, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "DircGen :";
            // 
            // SubDirc
            // 
            this.SubDirc.BackColor = System.Drawing.Color.WhiteSmoke;
            this.SubDirc.BackColorFocus = System.Drawing.SystemColors.Info;
            this.SubDirc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.SubDirc.Comment = "";
            this.SubDirc.DisabledBackColor = System.Drawing.Color.Empty;
            this.SubDirc.DisabledForeColor = System.Drawing.Color.Empty;
            this.SubDirc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.SubDirc.ForeColor = System.Drawing.Color.Black;
            this.SubDirc.Location = new System.Drawing.Point(70, 45);
            this.SubDirc.MaxLength = 350;
            this.SubDirc.Name = "SubDirc";
            this.SubDirc.Size = new System.Drawing.Size(57, 20);
            this.SubDirc.TabIndex = 11;
            // 
            // Oper
            // 
            this.Oper.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Oper.BackColorFocus = System.Drawing.SystemColors.Info;
            this.Oper.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Oper.Comment = "";
            this.Oper.DisabledBackColor = System.Drawing.Color.Empty;
            this.Oper.DisabledForeColor = System.Drawing.Color.Empty;
            this.Oper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.Oper.ForeColor = System.Drawing.Color.Black;
            this.Oper.Location = new System.Drawing.Point(178, 45);
            this.Oper.MaxLength = 350;
            this.Oper.Name = "Oper";
            this.Oper.Size = new System.Drawing.Size(53, 20);
            this.Oper.TabIndex = 12;
            // 
            // DirInm
            // 
            this.DirInm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.DirInm.BackColorFocus = System.Drawing.SystemColors.Info;
            this.DirInm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.DirInm.Comment = "";
            this.DirInm.DisabledBackColor = System.Drawing.Color.Empty;
            this.DirInm.DisabledForeColor = System.Drawing.Color.Empty;
            this.DirInm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.DirInm.ForeColor = System.Drawing.Color.Black;
            this.DirInm.Location = new System.Drawing.Point(178, 19);
            this.DirInm.MaxLength = 350;
            this.DirInm.Name = "DirInm";
            this.DirInm.Size = new System.Drawing.Size(53, 20);
            this.DirInm.TabIndex = 10;
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoSize = true;
            this.lblMensaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblMensaje.ForeColor = System.Drawing.Color.Maroon;
            this.lblMensaje.Location = new System.Drawing.Point(7, 488);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(0, 15);
            this.lblMensaje.TabIndex = 323;
            // 
            // cmdImprimir
            // 
            this.cmdImprimir.BackColor = System.Drawing.SystemColors.Control;
            this.cmdImprimir.Enabled = false;
            this.cmdImprimir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.cmdImprimir.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.cmdImprimir.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.PrintHS;
            this.cmdImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdImprimir.Location = new System.Drawing.Point(362, 411);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new System.Drawing.Size(84, 30);
            this.cmdImprimir.TabIndex = 17;
            this.cmdImprimir.Text = "Imprimir";
            this.cmdImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdImprimir.UseVisualStyleBackColor = false;
            this.cmdImprimir.Click += new System.EventHandler(this.cmdImprimir_Click);
            // 
            // cmdSalir
            // 
            this.cmdSalir.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSalir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.cmdSalir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSalir.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.salir;
            this.cmdSalir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSalir.Location = new System.Drawing.Point(462, 411);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(84, 30);
            this.cmdSalir.TabIndex = 8;
            this.cmdSalir.Text = "Cerrar";
            this.cmdSalir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSalir.UseVisualStyleBackColor = false;
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // cmdGrabar
            // 
            this.cmdGrabar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdGrabar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.cmdGrabar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdGrabar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.cmdGrabar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdGrabar.Location = new System.Drawing.Point(262, 411);
            this.cmdGrabar.Name = "cmdGrabar";
            this.cmdGrabar.Size = new System.Drawing.Size(84, 30);
            this.cmdGrabar.TabIndex = 7;
            this.cmdGrabar.Text = "Grabar";
            this.cmdGrabar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdGrabar.UseVisualStyleBackColor = false;
            this.cmdGrabar.Click += new System.EventHandler(this.cmdGrabar_Click);
            // 
            // ctlObservaciones
            // 
            this.ctlObservaciones.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlObservaciones.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlObservaciones.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlObservaciones.Comment = "";
            this.ctlObservaciones.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlObservaciones.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlObservaciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.ctlObservaciones.ForeColor = System.Drawing.Color.Black;
            this.ctlObservaciones.Location = new System.Drawing.Point(119, 245);
            this.ctlObservaciones.MaxLength = 350;
            this.ctlObservaciones.Multiline = true;
            this.ctlObservaciones.Name = "ctlObservaciones";
            this.ctlObservaciones.Size = new System.Drawing.Size(182, 65);
            this.ctlObservaciones.TabIndex = 14;
            // 
            // lblObervacion
            // 
            this.lblObervacion.AutoSize = true;
            this.lblObervacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblObervacion.ForeColor = System.Drawing.Color.Black;
            this.lblObervacion.Location = new System.Drawing.Point(14, 248);
            this.lblObervacion.Name = "lblObervacion";
            this.lblObervacion.Size = new System.Drawing.Size(99, 13);
            this.lblObervacion.TabIndex = 6;
            this.lblObervacion.Text = "Observaciones :";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ctlNroDocRef);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.mkdFechaDocRef);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmdBuscarDoc);
            this.groupBox1.Controls.Add(this.ctlDocumentoRef);
            this.groupBox1.Controls.Add(this.ctlIdDocumentoRef);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(3, 150);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(545, 86);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Documento Referencia";
            // 
            // ctlNroDocRef
            // 
            this.ctlNroDocRef.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNroDocRef.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlNroDocRef.Comment = "";
            this.ctlNroDocRef.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNroDocRef.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNroDocRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.ctlNroDocRef.ForeColor = System.Drawing.Color.Black;
            this.ctlNroDocRef.Location = new System.Drawing.Point(88, 57);
            this.ctlNroDocRef.Name = "ctlNroDocRef";
            this.ctlNroDocRef.Size = new System.Drawing.Size(104, 21);
            this.ctlNroDocRef.TabIndex = 12;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(29, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Nro Doc :";
            // 
            // mkdFechaDocRef
            // 
            this.mkdFechaDocRef.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mkdFechaDocRef.BackColorFocus = System.Drawing.SystemColors.Info;
            this.mkdFechaDocRef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mkdFechaDocRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.mkdFechaDocRef.ForeColor = System.Drawing.Color.Black;
            this.mkdFechaDocRef.Location = new System.Drawing.Point(258, 56);
            this.mkdFechaDocRef.Mask = "00/00/0000";
            this.mkdFechaDocRef.Name = "mkdFechaDocRef";
            this.mkdFechaDocRef.Size = new System.Drawing.Size(95, 21);
            this.mkdFechaDocRef.TabIndex = 13;
            this.mkdFechaDocRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mkdFechaDocRef.Validating += new System.ComponentModel.CancelEventHandler(this.mkdFechaDocRef_Validating);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(209, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Fecha :";
            // 
            // cmdBuscarDoc
            // 
            this.cmdBuscarDoc.BackColor = System.Drawing.SystemColors.Control;
            this.cmdBuscarDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.cmdBuscarDoc.ForeColor = System.Drawing.Color.Black;
            this.cmdBuscarDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdBuscarDoc.Location = new System.Drawing.Point(8, 27);
            this.cmdBuscarDoc.Name = "cmdBuscarDoc";
            this.cmdBuscarDoc.Size = new System.Drawing.Size(74, 23);
            this.cmdBuscarDoc.TabIndex = 9;
            this.cmdBuscarDoc.TabStop = false;
            this.cmdBuscarDoc.Text = "D&oc. Ref.";
            this.cmdBuscarDoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdBuscarDoc.UseVisualStyleBackColor = false;
            this.cmdBuscarDoc.Click += new System.EventHandler(this.cmdBuscarDoc_Click);
            // 
            // ctlDocumentoRef
            // 
            this.ctlDocumentoRef.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlDocumentoRef.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlDocumentoRef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlDocumentoRef.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlDocumentoRef.Comment = "";
            this.ctlDocumentoRef.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlDocumentoRef.DisabledForeColor = System.Drawing.Color.Blue;
            this.ctlDocumentoRef.EsRequerido = true;
            this.ctlDocumentoRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.ctlDocumentoRef.ForeColor = System.Drawing.Color.Black;
            this.ctlDocumentoRef.Location = new System.Drawing.Point(148, 27);
            this.ctlDocumentoRef.MaxLength = 40;
            this.ctlDocumentoRef.Name = "ctlDocumentoRef";
            this.ctlDocumentoRef.ReadOnly = true;
            this.ctlDocumentoRef.Size = new System.Drawing.Size(381, 21);
            this.ctlDocumentoRef.TabIndex = 11;
            this.ctlDocumentoRef.TabStop = false;
            this.ctlDocumentoRef.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.TXTAlfabetico;
            // 
            // ctlIdDocumentoRef
            // 
            this.ctlIdDocumentoRef.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlIdDocumentoRef.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlIdDocumentoRef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlIdDocumentoRef.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlIdDocumentoRef.Comment = "";
            this.ctlIdDocumentoRef.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlIdDocumentoRef.DisabledForeColor = System.Drawing.Color.Blue;
            this.ctlIdDocumentoRef.EsRequerido = true;
            this.ctlIdDocumentoRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.ctlIdDocumentoRef.ForeColor = System.Drawing.Color.Black;
            this.ctlIdDocumentoRef.Location = new System.Drawing.Point(88, 27);
            this.ctlIdDocumentoRef.MaxLength = 3;
            this.ctlIdDocumentoRef.MensajeValidacion = "Ingrese Dependencia";
            this.ctlIdDocumentoRef.Name = "ctlIdDocumentoRef";
            this.ctlIdDocumentoRef.ProcesarTeclaEnter = true;
            this.ctlIdDocumentoRef.Size = new System.Drawing.Size(54, 21);
            this.ctlIdDocumentoRef.TabIndex = 10;
            this.ctlIdDocumentoRef.TabToMaxLength = true;
            this.ctlIdDocumentoRef.Tag = "";
            this.ctlIdDocumentoRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ctlIdDocumentoRef.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.TXTEntero;
            this.ctlIdDocumentoRef.TextChanged += new System.EventHandler(this.ctlIdDocumentoRef_TextChanged);
            this.ctlIdDocumentoRef.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlIdDocumentoRef_KeyDown);
            this.ctlIdDocumentoRef.Validating += new System.ComponentModel.CancelEventHandler(this.ctlIdDocumentoRef_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(154, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Dependencia :";
            // 
            // ctlNomDependencia
            // 
            this.ctlNomDependencia.BackColor = System.Drawing.Color.White;
            this.ctlNomDependencia.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlNomDependencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.ctlNomDependencia.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ctlNomDependencia.Location = new System.Drawing.Point(307, 7);
            this.ctlNomDependencia.Name = "ctlNomDependencia";
            this.ctlNomDependencia.Size = new System.Drawing.Size(231, 21);
            this.ctlNomDependencia.TabIndex = 322;
            this.ctlNomDependencia.Text = "<Nombre Dependencia>";
            this.ctlNomDependencia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlIdDependencia
            // 
            this.ctlIdDependencia.BackColor = System.Drawing.Color.White;
            this.ctlIdDependencia.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlIdDependencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.ctlIdDependencia.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ctlIdDependencia.Location = new System.Drawing.Point(237, 7);
            this.ctlIdDependencia.Name = "ctlIdDependencia";
            this.ctlIdDependencia.Size = new System.Drawing.Size(64, 21);
            this.ctlIdDependencia.TabIndex = 225;
            this.ctlIdDependencia.Text = "<Cod>";
            this.ctlIdDependencia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grbDatosGenerales
            // 
            this.grbDatosGenerales.Controls.Add(this.mkdFechaEnvio);
            this.grbDatosGenerales.Controls.Add(this.mkdFechaEmision);
            this.grbDatosGenerales.Controls.Add(this.ctlNroTramite);
            this.grbDatosGenerales.Controls.Add(this.ctlAsunto);
            this.grbDatosGenerales.Controls.Add(this.ctlDestinatario);
            this.grbDatosGenerales.Controls.Add(this.ctlNroOficio);
            this.grbDatosGenerales.Controls.Add(this.label22);
            this.grbDatosGenerales.Controls.Add(this.label21);
            this.grbDatosGenerales.Controls.Add(this.LblResolucion);
            this.grbDatosGenerales.Controls.Add(this.label1);
            this.grbDatosGenerales.Controls.Add(this.lblDesTramite);
            this.grbDatosGenerales.Controls.Add(this.label2);
            this.grbDatosGenerales.Controls.Add(this.label3);
            this.grbDatosGenerales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.grbDatosGenerales.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grbDatosGenerales.Location = new System.Drawing.Point(3, 30);
            this.grbDatosGenerales.Name = "grbDatosGenerales";
            this.grbDatosGenerales.Size = new System.Drawing.Size(545, 114);
            this.grbDatosGenerales.TabIndex = 0;
            this.grbDatosGenerales.TabStop = false;
            this.grbDatosGenerales.Text = "Datos Generales";
            // 
            // mkdFechaEnvio
            // 
            this.mkdFechaEnvio.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mkdFechaEnvio.BackColorFocus = System.Drawing.SystemColors.HighlightText;
            this.mkdFechaEnvio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mkdFechaEnvio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.mkdFechaEnvio.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mkdFechaEnvio.Location = new System.Drawing.Point(447, 15);
            this.mkdFechaEnvio.Mask = "00/00/0000";
            this.mkdFechaEnvio.Name = "mkdFechaEnvio";
            this.mkdFechaEnvio.Size = new System.Drawing.Size(95, 22);
            this.mkdFechaEnvio.TabIndex = 4;
            this.mkdFechaEnvio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mkdFechaEnvio.Validating += new System.ComponentModel.CancelEventHandler(this.mkdFechaEnvio_Validating);
            // 
            // mkdFechaEmision
            // 
            this.mkdFechaEmision.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mkdFechaEmision.BackColorFocus = System.Drawing.SystemColors.HighlightText;
            this.mkdFechaEmision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mkdFechaEmision.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.mkdFechaEmision.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mkdFechaEmision.Location = new System.Drawing.Point(271, 15);
            this.mkdFechaEmision.Mask = "00/00/0000";
            this.mkdFechaEmision.Name = "mkdFechaEmision";
            this.mkdFechaEmision.Size = new System.Drawing.Size(95, 22);
            this.mkdFechaEmision.TabIndex = 3;
            this.mkdFechaEmision.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mkdFechaEmision.Validating += new System.ComponentModel.CancelEventHandler(this.mkdFechaEmision_Validating);
            // 
            // ctlNroTramite
            // 
            this.ctlNroTramite.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNroTramite.BackColorFocus = System.Drawing.SystemColors.GrayText;
            this.ctlNroTramite.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNroTramite.Comment = "";
            this.ctlNroTramite.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNroTramite.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNroTramite.Enabled = false;
            this.ctlNroTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.ctlNroTramite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlNroTramite.Location = new System.Drawing.Point(80, 41);
            this.ctlNroTramite.MaxLength = 11;
            this.ctlNroTramite.Name = "ctlNroTramite";
            this.ctlNroTramite.Size = new System.Drawing.Size(106, 21);
            this.ctlNroTramite.TabIndex = 7;
            this.ctlNroTramite.Validating += new System.ComponentModel.CancelEventHandler(this.ctlNroTramite_Validating);
            // 
            // ctlAsunto
            // 
            this.ctlAsunto.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlAsunto.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlAsunto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlAsunto.Comment = "";
            this.ctlAsunto.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlAsunto.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlAsunto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.ctlAsunto.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlAsunto.Location = new System.Drawing.Point(78, 88);
            this.ctlAsunto.MaxLength = 250;
            this.ctlAsunto.Name = "ctlAsunto";
            this.ctlAsunto.ProcesarTeclaEnter = true;
            this.ctlAsunto.Size = new System.Drawing.Size(461, 21);
            this.ctlAsunto.TabIndex = 1;
            this.ctlAsunto.Validating += new System.ComponentModel.CancelEventHandler(this.ctlAsunto_Validating);
            // 
            // ctlDestinatario
            // 
            this.ctlDestinatario.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlDestinatario.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlDestinatario.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlDestinatario.Comment = "";
            this.ctlDestinatario.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlDestinatario.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlDestinatario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.ctlDestinatario.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlDestinatario.Location = new System.Drawing.Point(79, 64);
            this.ctlDestinatario.MaxLength = 80;
            this.ctlDestinatario.Name = "ctlDestinatario";
            this.ctlDestinatario.ProcesarTeclaEnter = true;
            this.ctlDestinatario.Size = new System.Drawing.Size(461, 21);
            this.ctlDestinatario.TabIndex = 6;
            this.ctlDestinatario.TabToMaxLength = true;
            // 
            // ctlNroOficio
            // 
            this.ctlNroOficio.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNroOficio.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlNroOficio.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNroOficio.Comment = "";
            this.ctlNroOficio.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNroOficio.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNroOficio.Enabled = false;
            this.ctlNroOficio.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlNroOficio.Location = new System.Drawing.Point(80, 19);
            this.ctlNroOficio.Name = "ctlNroOficio";
            this.ctlNroOficio.ProcesarTeclaEnter = true;
            this.ctlNroOficio.ReadOnly = true;
            this.ctlNroOficio.Size = new System.Drawing.Size(106, 20);
            this.ctlNroOficio.TabIndex = 2;
            this.ctlNroOficio.TextChanged += new System.EventHandler(this.ctlNroOficio_TextChanged);
            this.ctlNroOficio.Validating += new System.ComponentModel.CancelEventHandler(this.ctlNroOficio_Validating);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.label22.Location = new System.Drawing.Point(33, 92);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(46, 13);
            this.label22.TabIndex = 11;
            this.label22.Text = "Asunto :";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(11, 67);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(69, 13);
            this.label21.TabIndex = 9;
            this.label21.Text = "Destinatario :";
            // 
            // LblResolucion
            // 
            this.LblResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.LblResolucion.ForeColor = System.Drawing.Color.Red;
            this.LblResolucion.Location = new System.Drawing.Point(373, 21);
            this.LblResolucion.Name = "LblResolucion";
            this.LblResolucion.Size = new System.Drawing.Size(78, 18);
            this.LblResolucion.TabIndex = 4;
            this.LblResolucion.Text = "Fecha R.G. :";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(189, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Fecha Emisión :";
            // 
            // lblDesTramite
            // 
            this.lblDesTramite.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblDesTramite.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDesTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblDesTramite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDesTramite.Location = new System.Drawing.Point(190, 42);
            this.lblDesTramite.Name = "lblDesTramite";
            this.lblDesTramite.Size = new System.Drawing.Size(350, 18);
            this.lblDesTramite.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(18, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Nº Trámite :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(1, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nº Resolución :";
            // 
            // grBGrupoArt
            // 
            this.grBGrupoArt.Controls.Add(this.label12);
            this.grBGrupoArt.Controls.Add(this.txtGrupoArt);
            this.grBGrupoArt.Location = new System.Drawing.Point(10, 514);
            this.grBGrupoArt.Name = "grBGrupoArt";
            this.grBGrupoArt.Size = new System.Drawing.Size(37, 17);
            this.grBGrupoArt.TabIndex = 327;
            this.grBGrupoArt.TabStop = false;
            this.grBGrupoArt.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(11, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(78, 13);
            this.label12.TabIndex = 326;
            this.label12.Text = "Grupo/Artísta :";
            // 
            // txtGrupoArt
            // 
            this.txtGrupoArt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtGrupoArt.BackColorFocus = System.Drawing.SystemColors.HighlightText;
            this.txtGrupoArt.Comment = "";
            this.txtGrupoArt.DisabledBackColor = System.Drawing.Color.Empty;
            this.txtGrupoArt.DisabledForeColor = System.Drawing.Color.Empty;
            this.txtGrupoArt.Enabled = false;
            this.txtGrupoArt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.txtGrupoArt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtGrupoArt.Location = new System.Drawing.Point(95, 10);
            this.txtGrupoArt.MaxLength = 100;
            this.txtGrupoArt.Name = "txtGrupoArt";
            this.txtGrupoArt.Size = new System.Drawing.Size(234, 21);
            this.txtGrupoArt.TabIndex = 12;
            // 
            // FrmResolucionDir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(560, 517);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(576, 556);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(576, 450);
            this.Name = "FrmResolucionDir";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Resolución de Gerencia ó Jefatural";
            this.Load += new System.EventHandler(this.FrmResolucionDir_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmResolucionDir_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxChecRG.ResumeLayout(false);
            this.groupBoxChecRG.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grupoIniciales.ResumeLayout(false);
            this.grupoIniciales.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grbDatosGenerales.ResumeLayout(false);
            this.grbDatosGenerales.PerformLayout();
            this.grBGrupoArt.ResumeLayout(false);
            this.grBGrupoArt.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Created disabled, multiline, upper case and limited to 2000 characters, so it takes no
        /// input until something enables it.
        /// </summary>
        private Texto TxtSustento;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkRDesest;
        /// <summary>
        /// Starts disabled, so its two checkboxes cannot be toggled until the group is enabled.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxChecRG;
        private System.Windows.Forms.CheckBox chk_res_fueraPlazo;
        private System.Windows.Forms.CheckBox chk_res_fueraPais;
        private System.Windows.Forms.CheckBox chkRAnul;
        private System.Windows.Forms.CheckBox chkRImp;
        private System.Windows.Forms.Button btnRGImprocedente;
        /// <summary>
        /// Placed at y 580, below the panel's 514-pixel height, so its three 350-character
        /// paragraph boxes lie outside the panel's visible area.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        private Torbeto.Sim.Interfaz.Comun.Texto txtPar1;
        private Torbeto.Sim.Interfaz.Comun.Texto txtPar3;
        private Torbeto.Sim.Interfaz.Comun.Texto txtPar2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private Torbeto.Sim.Interfaz.Comun.Texto DirecGen;
        private System.Windows.Forms.Label label5;
        private Torbeto.Sim.Interfaz.Comun.Texto SubDirc;
        private Torbeto.Sim.Interfaz.Comun.Texto Oper;
        private Torbeto.Sim.Interfaz.Comun.Texto DirInm;
        private System.Windows.Forms.Button cmdGrabar;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlObservaciones;
        private System.Windows.Forms.Label lblObervacion;
        private System.Windows.Forms.GroupBox groupBox1;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNroDocRef;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label ctlNomDependencia;
        private System.Windows.Forms.Label ctlIdDependencia;
        private System.Windows.Forms.GroupBox grbDatosGenerales;
        /// <summary>
        /// Both date boxes use the mask 00/00/0000, which takes only digits in the day, month and
        /// year slots.
        /// </summary>
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto mkdFechaEnvio;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto mkdFechaEmision;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlAsunto;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlDestinatario;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grBGrupoArt;
        private System.Windows.Forms.Label label12;
        private Torbeto.Sim.Interfaz.Comun.Texto txtGrupoArt;
    }
}
