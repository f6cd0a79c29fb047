using System;
using System.Windows.Forms;
using System.Drawing;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmResolucionDirDesAba : Form
    {
        #region Inicializador de Componentes

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbltitulo = new System.Windows.Forms.Label();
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
            this.panel1.Controls.Add(this.lbltitulo);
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
            this.panel1.Size = new System.Drawing.Size(562, 354);
            this.panel1.TabIndex = 0;
            // 
            // lbltitulo
            // 
            this.lbltitulo.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.lbltitulo.ForeColor = Color.Red;
            this.lbltitulo.Location = new Point(15, 6);
            this.lbltitulo.Name = "lbltitulo";
            this.lbltitulo.Size = new Size(130, 18);
            this.lbltitulo.TabIndex = 12;
            this.lbltitulo.Text = "------------------";
            // 
            // btnRGImprocedente
            // 
            this.btnRGImprocedente.BackColor = SystemColors.Control;
            this.btnRGImprocedente.Font = new Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRGImprocedente.ForeColor = SystemColors.ControlText;
            this.btnRGImprocedente.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Cancel;
            this.btnRGImprocedente.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnRGImprocedente.Location = new Point(370, 428);
            this.btnRGImprocedente.Name = "btnRGImprocedente";
            this.btnRGImprocedente.Size = new Size(172, 12);
            this.btnRGImprocedente.TabIndex = 332;
            this.btnRGImprocedente.Text = "Anular R. Improcedente";
            this.btnRGImprocedente.TextAlign = ContentAlignment.MiddleRight;
            this.btnRGImprocedente.UseVisualStyleBackColor = false;
            this.btnRGImprocedente.Click += new EventHandler(this.btnRGImprocedente_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtPar1);
            this.groupBox2.Controls.Add(this.txtPar3);
            this.groupBox2.Controls.Add(this.txtPar2);
            this.groupBox2.Location = new Point(6, 448);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(551, 309);
            this.groupBox2.TabIndex = 332;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Resolución Improcedente";
            // 
            // txtPar1
            // 
            this.txtPar1.BackColor = Color.WhiteSmoke;
            this.txtPar1.BackColorFocus = SystemColors.Info;
            this.txtPar1.CharacterCasing = CharacterCasing.Upper;
            this.txtPar1.Comment = "";
            this.txtPar1.DisabledBackColor = Color.Empty;
            this.txtPar1.DisabledForeColor = Color.Empty;
            this.txtPar1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.txtPar1.ForeColor = Color.Black;
            this.txtPar1.Location = new Point(9, 23);
            this.txtPar1.MaxLength = 350;
            this.txtPar1.Multiline = true;
            this.txtPar1.Name = "txtPar1";
            this.txtPar1.Size = new Size(531, 65);
            this.txtPar1.TabIndex = 329;
            // 
            // txtPar3
            // 
            this.txtPar3.BackColor = Color.WhiteSmoke;
            this.txtPar3.BackColorFocus = SystemColors.Info;
            this.txtPar3.CharacterCasing = CharacterCasing.Upper;
            this.txtPar3.Comment = "";
            this.txtPar3.DisabledBackColor = Color.Empty;
            this.txtPar3.DisabledForeColor = Color.Empty;
            this.txtPar3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.txtPar3.ForeColor = Color.Black;
            this.txtPar3.Location = new Point(9, 227);
            this.txtPar3.MaxLength = 350;
            this.txtPar3.Multiline = true;
            this.txtPar3.Name = "txtPar3";
            this.txtPar3.Size = new Size(531, 65);
            this.txtPar3.TabIndex = 331;
            // 
            // txtPar2
            // 
            this.txtPar2.BackColor = Color.WhiteSmoke;
            this.txtPar2.BackColorFocus = SystemColors.Info;
            this.txtPar2.CharacterCasing = CharacterCasing.Upper;
            this.txtPar2.Comment = "";
            this.txtPar2.DisabledBackColor = Color.Empty;
            this.txtPar2.DisabledForeColor = Color.Empty;
            this.txtPar2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.txtPar2.ForeColor = Color.Black;
            this.txtPar2.Location = new Point(9, 125);
            this.txtPar2.MaxLength = 350;
            this.txtPar2.Multiline = true;
            this.txtPar2.Name = "txtPar2";
            this.txtPar2.Size = new Size(531, 65);
            this.txtPar2.TabIndex = 330;
            // 
            // ctlElimInf
            // 
            this.ctlElimInf.BackColor = SystemColors.Control;
            this.ctlElimInf.Enabled = false;
            this.ctlElimInf.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlElimInf.ForeColor = SystemColors.ControlText;
            this.ctlElimInf.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Delete_16x;
            this.ctlElimInf.ImageAlign = ContentAlignment.MiddleLeft;
            this.ctlElimInf.Location = new Point(82, 316);
            this.ctlElimInf.Name = "ctlElimInf";
            this.ctlElimInf.Size = new Size(112, 30);
            this.ctlElimInf.TabIndex = 324;
            this.ctlElimInf.TabStop = false;
            this.ctlElimInf.Text = "Eliminar N° Resol.";
            this.ctlElimInf.TextAlign = ContentAlignment.MiddleRight;
            this.ctlElimInf.UseVisualStyleBackColor = false;
            this.ctlElimInf.Click += new EventHandler(this.ctlElimInf_Click);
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
            this.grupoIniciales.Location = new Point(307, 239);
            this.grupoIniciales.Name = "grupoIniciales";
            this.grupoIniciales.Size = new Size(241, 71);
            this.grupoIniciales.TabIndex = 8;
            this.grupoIniciales.TabStop = false;
            this.grupoIniciales.Text = "Iniciales";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(131, 48);
            this.label11.Name = "label11";
            this.label11.Size = new Size(39, 13);
            this.label11.TabIndex = 330;
            this.label11.Text = "Oper. :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(131, 22);
            this.label10.Name = "label10";
            this.label10.Size = new Size(43, 13);
            this.label10.TabIndex = 329;
            this.label10.Text = "DirInm :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(10, 47);
            this.label9.Name = "label9";
            this.label9.Size = new Size(51, 13);
            this.label9.TabIndex = 328;
            this.label9.Text = "SubDirc :";
            // 
            // DirecGen
            // 
            this.DirecGen.BackColor = Color.WhiteSmoke;
            this.DirecGen.BackColorFocus = SystemColors.Info;
            this.DirecGen.CharacterCasing = CharacterCasing.Upper;
            this.DirecGen.Comment = "";
            this.DirecGen.DisabledBackColor = Color.Empty;
            this.DirecGen.DisabledForeColor = Color.Empty;
            this.DirecGen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.DirecGen.ForeColor = Color.Black;
            this.DirecGen.Location = new Point(70, 19);
            this.DirecGen.MaxLength = 350;
            this.DirecGen.Name = "DirecGen";
            this.DirecGen.Size = new Size(57, 20);
            this.DirecGen.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(10, 19);
            this.label5.Name = "label5";
            this.label5.Size = new Size(52, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "DircGen :";
            // 
            // SubDirc
            // 
            this.SubDirc.BackColor = Color.WhiteSmoke;
            this.SubDirc.BackColorFocus = SystemColors.Info;
            this.SubDirc.CharacterCasing = CharacterCasing.Upper;
            this.SubDirc.Comment = "";
            this.SubDirc.DisabledBackColor = Color.Empty;
            this.SubDirc.DisabledForeColor = Color.Empty;
            this.SubDirc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.SubDirc.ForeColor = Color.Black;
            this.SubDirc.Location = new Point(70, 45);
            this.SubDirc.MaxLength = 350;
            this.SubDirc.Name = "SubDirc";
            this.SubDirc.Size = new Size(57, 20);
            this.SubDirc.TabIndex = 11;
            // 
            // Oper
            // 
            this.Oper.BackColor = Color.WhiteSmoke;
            this.Oper.BackColorFocus = SystemColors.Info;
            this.Oper.CharacterCasing = CharacterCasing.Upper;
            this.Oper.Comment = "";
            this.Oper.DisabledBackColor = Color.Empty;
            this.Oper.DisabledForeColor = Color.Empty;
            this.Oper.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.Oper.ForeColor = Color.Black;
            this.Oper.Location = new Point(178, 45);
            this.Oper.MaxLength = 350;
            this.Oper.Name = "Oper";
            this.Oper.Size = new Size(53, 20);
            this.Oper.TabIndex = 12;
            // 
            // DirInm
            // 
            this.DirInm.BackColor = Color.WhiteSmoke;
            this.DirInm.BackColorFocus = SystemColors.Info;
            this.DirInm.CharacterCasing = CharacterCasing.Upper;
            this.DirInm.Comment = "";
            this.DirInm.DisabledBackColor = Color.Empty;
            this.DirInm.DisabledForeColor = Color.Empty;
            this.DirInm.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.DirInm.ForeColor = Color.Black;
            this.DirInm.Location = new Point(178, 19);
            this.DirInm.MaxLength = 350;
            this.DirInm.Name = "DirInm";
            this.DirInm.Size = new Size(53, 20);
            this.DirInm.TabIndex = 10;
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoSize = true;
            this.lblMensaje.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.lblMensaje.ForeColor = Color.Maroon;
            this.lblMensaje.Location = new Point(7, 388);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new Size(0, 15);
            this.lblMensaje.TabIndex = 323;
            // 
            // cmdImprimir
            // 
            this.cmdImprimir.BackColor = SystemColors.Control;
            this.cmdImprimir.Enabled = false;
            this.cmdImprimir.Font = new Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdImprimir.ForeColor = SystemColors.WindowFrame;
            this.cmdImprimir.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.PrintHS;
            this.cmdImprimir.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmdImprimir.Location = new Point(303, 315);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new Size(84, 30);
            this.cmdImprimir.TabIndex = 17;
            this.cmdImprimir.Text = "Imprimir";
            this.cmdImprimir.TextAlign = ContentAlignment.MiddleRight;
            this.cmdImprimir.UseVisualStyleBackColor = false;
            this.cmdImprimir.Click += new EventHandler(this.cmdImprimir_Click);
            // 
            // cmdSalir
            // 
            this.cmdSalir.BackColor = SystemColors.Control;
            this.cmdSalir.Font = new Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSalir.ForeColor = SystemColors.ControlText;
            this.cmdSalir.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.salir;
            this.cmdSalir.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmdSalir.Location = new Point(393, 316);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new Size(84, 30);
            this.cmdSalir.TabIndex = 8;
            this.cmdSalir.Text = "Cerrar";
            this.cmdSalir.TextAlign = ContentAlignment.MiddleRight;
            this.cmdSalir.UseVisualStyleBackColor = false;
            this.cmdSalir.Click += new EventHandler(this.cmdSalir_Click);
            // 
            // cmdGrabar
            // 
            this.cmdGrabar.BackColor = SystemColors.Control;
            this.cmdGrabar.Font = new Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdGrabar.ForeColor = SystemColors.ControlText;
            this.cmdGrabar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.cmdGrabar.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmdGrabar.Location = new Point(200, 316);
            this.cmdGrabar.Name = "cmdGrabar";
            this.cmdGrabar.Size = new Size(84, 30);
            this.cmdGrabar.TabIndex = 7;
            this.cmdGrabar.Text = "Grabar";
            this.cmdGrabar.TextAlign = ContentAlignment.MiddleRight;
            this.cmdGrabar.UseVisualStyleBackColor = false;
            this.cmdGrabar.Click += new EventHandler(this.cmdGrabar_Click);
            // 
            // ctlObservaciones
            // 
            this.ctlObservaciones.BackColor = Color.WhiteSmoke;
            this.ctlObservaciones.BackColorFocus = SystemColors.Info;
            this.ctlObservaciones.CharacterCasing = CharacterCasing.Upper;
            this.ctlObservaciones.Comment = "";
            this.ctlObservaciones.DisabledBackColor = Color.Empty;
            this.ctlObservaciones.DisabledForeColor = Color.Empty;
            this.ctlObservaciones.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.ctlObservaciones.ForeColor = Color.Black;
            this.ctlObservaciones.Location = new Point(119, 245);
            this.ctlObservaciones.MaxLength = 350;
            this.ctlObservaciones.Multiline = true;
            this.ctlObservaciones.Name = "ctlObservaciones";
            this.ctlObservaciones.Size = new Size(182, 65);
            this.ctlObservaciones.TabIndex = 14;
            // 
            // lblObervacion
            // 
            this.lblObervacion.AutoSize = true;
            this.lblObervacion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblObervacion.ForeColor = Color.Black;
            this.lblObervacion.Location = new Point(14, 248);
            this.lblObervacion.Name = "lblObervacion";
            this.lblObervacion.Size = new Size(99, 13);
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
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.groupBox1.ForeColor = SystemColors.ControlText;
            this.groupBox1.Location = new Point(3, 150);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(545, 86);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Documento Referencia";
            // 
            // ctlNroDocRef
            // 
            this.ctlNroDocRef.BackColor = Color.WhiteSmoke;
            this.ctlNroDocRef.BackColorFocus = SystemColors.Info;
            this.ctlNroDocRef.Comment = "";
            this.ctlNroDocRef.DisabledBackColor = Color.Empty;
            this.ctlNroDocRef.DisabledForeColor = Color.Empty;
            this.ctlNroDocRef.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.ctlNroDocRef.ForeColor = Color.Black;
            this.ctlNroDocRef.Location = new Point(88, 57);
            this.ctlNroDocRef.Name = "ctlNroDocRef";
            this.ctlNroDocRef.Size = new Size(104, 21);
            this.ctlNroDocRef.TabIndex = 12;
            // 
            // label8
            // 
            this.label8.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(29, 62);
            this.label8.Name = "label8";
            this.label8.Size = new Size(53, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Nro Doc :";
            // 
            // mkdFechaDocRef
            // 
            this.mkdFechaDocRef.BackColor = Color.WhiteSmoke;
            this.mkdFechaDocRef.BackColorFocus = SystemColors.Info;
            this.mkdFechaDocRef.BorderStyle = BorderStyle.FixedSingle;
            this.mkdFechaDocRef.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.mkdFechaDocRef.ForeColor = Color.Black;
            this.mkdFechaDocRef.Location = new Point(258, 56);
            this.mkdFechaDocRef.Mask = "00/00/0000";
            this.mkdFechaDocRef.Name = "mkdFechaDocRef";
            this.mkdFechaDocRef.Size = new Size(95, 21);
            this.mkdFechaDocRef.TabIndex = 13;
            this.mkdFechaDocRef.TextAlign = HorizontalAlignment.Center;
            this.mkdFechaDocRef.Validating += new System.ComponentModel.CancelEventHandler(this.mkdFechaDocRef_Validating);
            // 
            // label7
            // 
            this.label7.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(209, 60);
            this.label7.Name = "label7";
            this.label7.Size = new Size(43, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Fecha :";
            // 
            // cmdBuscarDoc
            // 
            this.cmdBuscarDoc.BackColor = SystemColors.Control;
            this.cmdBuscarDoc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.cmdBuscarDoc.ForeColor = Color.Black;
            this.cmdBuscarDoc.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmdBuscarDoc.Location = new Point(8, 27);
            this.cmdBuscarDoc.Name = "cmdBuscarDoc";
            this.cmdBuscarDoc.Size = new Size(74, 23);
            this.cmdBuscarDoc.TabIndex = 9;
            this.cmdBuscarDoc.TabStop = false;
            this.cmdBuscarDoc.Text = "D&oc. Ref.";
            this.cmdBuscarDoc.TextAlign = ContentAlignment.MiddleLeft;
            this.cmdBuscarDoc.UseVisualStyleBackColor = false;
            this.cmdBuscarDoc.Click += new EventHandler(this.cmdBuscarDoc_Click);
            // 
            // ctlDocumentoRef
            // 
            this.ctlDocumentoRef.BackColor = Color.WhiteSmoke;
            this.ctlDocumentoRef.BackColorFocus = SystemColors.Info;
            this.ctlDocumentoRef.BorderStyle = BorderStyle.FixedSingle;
            this.ctlDocumentoRef.CharacterCasing = CharacterCasing.Upper;
            this.ctlDocumentoRef.Comment = "";
            this.ctlDocumentoRef.DisabledBackColor = Color.WhiteSmoke;
            this.ctlDocumentoRef.DisabledForeColor = Color.Blue;
            this.ctlDocumentoRef.EsRequerido = true;
            this.ctlDocumentoRef.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.ctlDocumentoRef.ForeColor = Color.Black;
            this.ctlDocumentoRef.Location = new Point(148, 27);
            this.ctlDocumentoRef.MaxLength = 40;
            this.ctlDocumentoRef.Name = "ctlDocumentoRef";
            this.ctlDocumentoRef.ReadOnly = true;
            this.ctlDocumentoRef.Size = new Size(381, 21);
            this.ctlDocumentoRef.TabIndex = 11;
            this.ctlDocumentoRef.TabStop = false;
            this.ctlDocumentoRef.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.TodoMayusculas;
            // 
            // ctlIdDocumentoRef
            // 
            this.ctlIdDocumentoRef.BackColor = Color.WhiteSmoke;
            this.ctlIdDocumentoRef.BackColorFocus = SystemColors.Info;
            this.ctlIdDocumentoRef.BorderStyle = BorderStyle.FixedSingle;
            this.ctlIdDocumentoRef.CharacterCasing = CharacterCasing.Upper;
            this.ctlIdDocumentoRef.Comment = "";
            this.ctlIdDocumentoRef.DisabledBackColor = Color.WhiteSmoke;
            this.ctlIdDocumentoRef.DisabledForeColor = Color.Blue;
            this.ctlIdDocumentoRef.EsRequerido = true;
            this.ctlIdDocumentoRef.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.ctlIdDocumentoRef.ForeColor = Color.Black;
            this.ctlIdDocumentoRef.Location = new Point(88, 27);
            this.ctlIdDocumentoRef.MaxLength = 3;
            this.ctlIdDocumentoRef.MensajeValidacion = "Ingrese Dependencia";
            this.ctlIdDocumentoRef.Name = "ctlIdDocumentoRef";
            this.ctlIdDocumentoRef.ProcesarTeclaEnter = true;
            this.ctlIdDocumentoRef.Size = new Size(54, 21);
            this.ctlIdDocumentoRef.TabIndex = 10;
            this.ctlIdDocumentoRef.TabToMaxLength = true;
            this.ctlIdDocumentoRef.Tag = "";
            this.ctlIdDocumentoRef.TextAlign = HorizontalAlignment.Center;
            this.ctlIdDocumentoRef.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Entero;
            this.ctlIdDocumentoRef.TextChanged += new EventHandler(this.ctlIdDocumentoRef_TextChanged);
            this.ctlIdDocumentoRef.KeyDown += new KeyEventHandler(this.ctlIdDocumentoRef_KeyDown);
            this.ctlIdDocumentoRef.Validating += new System.ComponentModel.CancelEventHandler(this.ctlIdDocumentoRef_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(154, 11);
            this.label6.Name = "label6";
            this.label6.Size = new Size(77, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Dependencia :";
            // 
            // ctlNomDependencia
            // 
            this.ctlNomDependencia.BackColor = Color.White;
            this.ctlNomDependencia.BorderStyle = BorderStyle.Fixed3D;
            this.ctlNomDependencia.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.ctlNomDependencia.ForeColor = SystemColors.HotTrack;
            this.ctlNomDependencia.Location = new Point(307, 7);
            this.ctlNomDependencia.Name = "ctlNomDependencia";
            this.ctlNomDependencia.Size = new Size(231, 21);
            this.ctlNomDependencia.TabIndex = 322;
            this.ctlNomDependencia.Text = "<Nombre Dependencia>";
            this.ctlNomDependencia.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ctlIdDependencia
            // 
            this.ctlIdDependencia.BackColor = Color.White;
            this.ctlIdDependencia.BorderStyle = BorderStyle.Fixed3D;
            this.ctlIdDependencia.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.ctlIdDependencia.ForeColor = SystemColors.HotTrack;
            this.ctlIdDependencia.Location = new Point(237, 7);
            this.ctlIdDependencia.Name = "ctlIdDependencia";
            this.ctlIdDependencia.Size = new Size(64, 21);
            this.ctlIdDependencia.TabIndex = 225;
            this.ctlIdDependencia.Text = "<Cod>";
            this.ctlIdDependencia.TextAlign = ContentAlignment.MiddleCenter;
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
            this.grbDatosGenerales.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.grbDatosGenerales.ForeColor = SystemColors.ControlText;
            this.grbDatosGenerales.Location = new Point(3, 30);
            this.grbDatosGenerales.Name = "grbDatosGenerales";
            this.grbDatosGenerales.Size = new Size(545, 114);
            this.grbDatosGenerales.TabIndex = 0;
            this.grbDatosGenerales.TabStop = false;
            this.grbDatosGenerales.Text = "Datos Generales";
            // 
            // mkdFechaEnvio
            // 
            this.mkdFechaEnvio.BackColor = Color.WhiteSmoke;
            this.mkdFechaEnvio.BackColorFocus = SystemColors.HighlightText;
            this.mkdFechaEnvio.BorderStyle = BorderStyle.FixedSingle;
            this.mkdFechaEnvio.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.mkdFechaEnvio.ForeColor = SystemColors.ControlText;
            this.mkdFechaEnvio.Location = new Point(447, 15);
            this.mkdFechaEnvio.Mask = "00/00/0000";
            this.mkdFechaEnvio.Name = "mkdFechaEnvio";
            this.mkdFechaEnvio.Size = new Size(95, 22);
            this.mkdFechaEnvio.TabIndex = 4;
            this.mkdFechaEnvio.TextAlign = HorizontalAlignment.Center;
            this.mkdFechaEnvio.Validating += new System.ComponentModel.CancelEventHandler(this.mkdFechaEnvio_Validating);
            // 
            // mkdFechaEmision
            // 
            this.mkdFechaEmision.BackColor = Color.WhiteSmoke;
            this.mkdFechaEmision.BackColorFocus = SystemColors.HighlightText;
            this.mkdFechaEmision.BorderStyle = BorderStyle.FixedSingle;
            this.mkdFechaEmision.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.mkdFechaEmision.ForeColor = SystemColors.ControlText;
            this.mkdFechaEmision.Location = new Point(271, 15);
            this.mkdFechaEmision.Mask = "00/00/0000";
            this.mkdFechaEmision.Name = "mkdFechaEmision";
            this.mkdFechaEmision.Size = new Size(95, 22);
            this.mkdFechaEmision.TabIndex = 3;
            this.mkdFechaEmision.TextAlign = HorizontalAlignment.Center;
            this.mkdFechaEmision.Validating += new System.ComponentModel.CancelEventHandler(this.mkdFechaEmision_Validating);
            // 
            // ctlNroTramite
            // 
            this.ctlNroTramite.BackColor = Color.WhiteSmoke;
            this.ctlNroTramite.BackColorFocus = SystemColors.GrayText;
            this.ctlNroTramite.CharacterCasing = CharacterCasing.Upper;
            this.ctlNroTramite.Comment = "";
            this.ctlNroTramite.DisabledBackColor = Color.Empty;
            this.ctlNroTramite.DisabledForeColor = Color.Empty;
            this.ctlNroTramite.Enabled = false;
            this.ctlNroTramite.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.ctlNroTramite.ForeColor = SystemColors.ControlText;
            this.ctlNroTramite.Location = new Point(80, 41);
            this.ctlNroTramite.MaxLength = 11;
            this.ctlNroTramite.Name = "ctlNroTramite";
            this.ctlNroTramite.Size = new Size(106, 21);
            this.ctlNroTramite.TabIndex = 7;
            this.ctlNroTramite.Validating += new System.ComponentModel.CancelEventHandler(this.ctlNroTramite_Validating);
            // 
            // ctlAsunto
            // 
            this.ctlAsunto.BackColor = Color.WhiteSmoke;
            this.ctlAsunto.BackColorFocus = SystemColors.Info;
            this.ctlAsunto.CharacterCasing = CharacterCasing.Upper;
            this.ctlAsunto.Comment = "";
            this.ctlAsunto.DisabledBackColor = Color.Empty;
            this.ctlAsunto.DisabledForeColor = Color.Empty;
            this.ctlAsunto.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.ctlAsunto.ForeColor = SystemColors.ControlText;
            this.ctlAsunto.Location = new Point(78, 88);
            this.ctlAsunto.MaxLength = 250;
            this.ctlAsunto.Name = "ctlAsunto";
            this.ctlAsunto.ProcesarTeclaEnter = true;
            this.ctlAsunto.Size = new Size(461, 21);
            this.ctlAsunto.TabIndex = 1;
            this.ctlAsunto.Validating += new System.ComponentModel.CancelEventHandler(this.ctlAsunto_Validating);
            // 
            // ctlDestinatario
            // 
            this.ctlDestinatario.BackColor = Color.WhiteSmoke;
            this.ctlDestinatario.BackColorFocus = SystemColors.Info;
            this.ctlDestinatario.CharacterCasing = CharacterCasing.Upper;
            this.ctlDestinatario.Comment = "";
            this.ctlDestinatario.DisabledBackColor = Color.Empty;
            this.ctlDestinatario.DisabledForeColor = Color.Empty;
            this.ctlDestinatario.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.ctlDestinatario.ForeColor = SystemColors.ControlText;
            this.ctlDestinatario.Location = new Point(79, 64);
            this.ctlDestinatario.MaxLength = 80;
            this.ctlDestinatario.Name = "ctlDestinatario";
            this.ctlDestinatario.ProcesarTeclaEnter = true;
            this.ctlDestinatario.Size = new Size(461, 21);
            this.ctlDestinatario.TabIndex = 6;
            this.ctlDestinatario.TabToMaxLength = true;
            // 
            // ctlNroOficio
            // 
            this.ctlNroOficio.BackColor = Color.WhiteSmoke;
            this.ctlNroOficio.BackColorFocus = SystemColors.Info;
            this.ctlNroOficio.CharacterCasing = CharacterCasing.Upper;
            this.ctlNroOficio.Comment = "";
            this.ctlNroOficio.DisabledBackColor = Color.Empty;
            this.ctlNroOficio.DisabledForeColor = Color.Empty;
            this.ctlNroOficio.Enabled = false;
            this.ctlNroOficio.ForeColor = SystemColors.ControlText;
            this.ctlNroOficio.Location = new Point(80, 19);
            this.ctlNroOficio.Name = "ctlNroOficio";
            this.ctlNroOficio.ProcesarTeclaEnter = true;
            this.ctlNroOficio.ReadOnly = true;
            this.ctlNroOficio.Size = new Size(106, 20);
            this.ctlNroOficio.TabIndex = 2;
            this.ctlNroOficio.TextChanged += new EventHandler(this.ctlNroOficio_TextChanged);
            this.ctlNroOficio.Validating += new System.ComponentModel.CancelEventHandler(this.ctlNroOficio_Validating);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new Point(33, 92);
            this.label22.Name = "label22";
            this.label22.Size = new Size(46, 13);
            this.label22.TabIndex = 11;
            this.label22.Text = "Asunto :";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = Color.Black;
            this.label21.Location = new Point(11, 67);
            this.label21.Name = "label21";
            this.label21.Size = new Size(69, 13);
            this.label21.TabIndex = 9;
            this.label21.Text = "Destinatario :";
            // 
            // LblResolucion
            // 
            this.LblResolucion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.LblResolucion.ForeColor = Color.Red;
            this.LblResolucion.Location = new Point(373, 21);
            this.LblResolucion.Name = "LblResolucion";
            this.LblResolucion.Size = new Size(78, 18);
            this.LblResolucion.TabIndex = 4;
            this.LblResolucion.Text = "Fecha R.G. :";
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(189, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(84, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Fecha Emisión :";
            // 
            // lblDesTramite
            // 
            this.lblDesTramite.BackColor = Color.WhiteSmoke;
            this.lblDesTramite.BorderStyle = BorderStyle.Fixed3D;
            this.lblDesTramite.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.lblDesTramite.ForeColor = SystemColors.ControlText;
            this.lblDesTramite.Location = new Point(190, 42);
            this.lblDesTramite.Name = "lblDesTramite";
            this.lblDesTramite.Size = new Size(350, 18);
            this.lblDesTramite.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(18, 44);
            this.label2.Name = "label2";
            this.label2.Size = new Size(63, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Nº Trámite :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(1, 22);
            this.label3.Name = "label3";
            this.label3.Size = new Size(81, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nº Resolución :";
            // 
            // grBGrupoArt
            // 
            this.grBGrupoArt.Controls.Add(this.label12);
            this.grBGrupoArt.Controls.Add(this.txtGrupoArt);
            this.grBGrupoArt.Location = new Point(10, 422);
            this.grBGrupoArt.Name = "grBGrupoArt";
            this.grBGrupoArt.Size = new Size(37, 17);
            this.grBGrupoArt.TabIndex = 327;
            this.grBGrupoArt.TabStop = false;
            this.grBGrupoArt.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = Color.Black;
            this.label12.Location = new Point(11, 14);
            this.label12.Name = "label12";
            this.label12.Size = new Size(78, 13);
            this.label12.TabIndex = 326;
            this.label12.Text = "Grupo/Artísta :";
            // 
            // txtGrupoArt
            // 
            this.txtGrupoArt.BackColor = Color.WhiteSmoke;
            this.txtGrupoArt.BackColorFocus = SystemColors.HighlightText;
            this.txtGrupoArt.Comment = "";
            this.txtGrupoArt.DisabledBackColor = Color.Empty;
            this.txtGrupoArt.DisabledForeColor = Color.Empty;
            this.txtGrupoArt.Enabled = false;
            this.txtGrupoArt.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.txtGrupoArt.ForeColor = SystemColors.ControlText;
            this.txtGrupoArt.Location = new Point(95, 10);
            this.txtGrupoArt.MaxLength = 100;
            this.txtGrupoArt.Name = "txtGrupoArt";
            this.txtGrupoArt.Size = new Size(234, 21);
            this.txtGrupoArt.TabIndex = 12;
            // 
            // FrmResolucionDirDesAba
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(560, 411);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(576, 450);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(576, 450);
            this.Name = "FrmResolucionDirDesAba";
            this.Text = " ";
            this.Load += new EventHandler(this.FrmResolucionDir_Load);
            this.FormClosing += new FormClosingEventHandler(this.FrmResolucionDirDesAba_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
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
        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbltitulo;
        private System.Windows.Forms.Button btnRGImprocedente;
        private System.Windows.Forms.GroupBox groupBox2;
        private Torbeto.Sim.Interfaz.Comun.Texto txtPar1;
        private Torbeto.Sim.Interfaz.Comun.Texto txtPar3;
        private Torbeto.Sim.Interfaz.Comun.Texto txtPar2;
        private System.Windows.Forms.Button ctlElimInf;
        private System.Windows.Forms.GroupBox grupoIniciales;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private Torbeto.Sim.Interfaz.Comun.Texto DirecGen;
        private System.Windows.Forms.Label label5;
        private Torbeto.Sim.Interfaz.Comun.Texto SubDirc;
        private Torbeto.Sim.Interfaz.Comun.Texto Oper;
        private Torbeto.Sim.Interfaz.Comun.Texto DirInm;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.Button cmdImprimir;
        private System.Windows.Forms.Button cmdSalir;
        private System.Windows.Forms.Button cmdGrabar;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlObservaciones;
        private System.Windows.Forms.Label lblObervacion;
        private System.Windows.Forms.GroupBox groupBox1;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNroDocRef;
        private System.Windows.Forms.Label label8;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto mkdFechaDocRef;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button cmdBuscarDoc;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlDocumentoRef;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlIdDocumentoRef;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label ctlNomDependencia;
        private System.Windows.Forms.Label ctlIdDependencia;
        private System.Windows.Forms.GroupBox grbDatosGenerales;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto mkdFechaEnvio;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto mkdFechaEmision;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNroTramite;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlAsunto;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlDestinatario;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNroOficio;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label LblResolucion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDesTramite;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grBGrupoArt;
        private System.Windows.Forms.Label label12;
        private Torbeto.Sim.Interfaz.Comun.Texto txtGrupoArt;
    }
}
