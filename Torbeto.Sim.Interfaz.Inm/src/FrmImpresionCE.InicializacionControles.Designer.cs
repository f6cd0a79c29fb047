using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using System.Drawing;
using Torbeto.Sim.Negocio.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmImpresionCE
    {
      #region Windows Form Designer generated code

      private void InitializeComponent()
      {

          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImpresionCE));
          System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
          System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
          this.pnlMain = new System.Windows.Forms.Panel();
          this.groupBox5 = new System.Windows.Forms.GroupBox();
          this.cbImpresoraLista = new System.Windows.Forms.ComboBox();
          this.lblFrontNacionalidad = new System.Windows.Forms.Label();
          this.lblFrontCalMig = new System.Windows.Forms.Label();
          this.lblTipoTramite = new Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBox();
          this.lblFrontEstadoC = new System.Windows.Forms.Label();
          this.lblFrontSexo = new System.Windows.Forms.Label();
          this.lvlRev_Residencia = new System.Windows.Forms.Label();
          this.lblOCRB3 = new System.Windows.Forms.Label();
          this.lblRev_Escaner = new System.Windows.Forms.Label();
          this.lblOCRB1 = new System.Windows.Forms.Label();
          this.lblRev_LinkVerificaCE = new System.Windows.Forms.Label();
          this.lblOCRB2 = new System.Windows.Forms.Label();
          this.lblRev_VencResidencia = new System.Windows.Forms.Label();
          this.pbxRev_codigoQR = new System.Windows.Forms.PictureBox();
          this.lblNroCE = new System.Windows.Forms.Label();
          this.lblCalMig = new System.Windows.Forms.Label();
          this.lblFrontDocumentoViaje = new System.Windows.Forms.Label();
          this.lblFrontCaducidad = new System.Windows.Forms.Label();
          this.lblFrontEmision = new System.Windows.Forms.Label();
          this.lblFrontNroCE = new System.Windows.Forms.Label();
          this.lblFrontFechaN = new System.Windows.Forms.Label();
          this.lblFrontNombres = new System.Windows.Forms.Label();
          this.lblFrontApellidos = new System.Windows.Forms.Label();
          this.lblTipoTramite1 = new Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBox();
          this.labelTextBoxHorizontal = new Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBoxHorizontal();
          this.labelTextBoxInclinado = new Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBoxInclinado();
          this.lblTipoTramite2 = new Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBoxHorizontal();
          this.lblNombreDedo = new Torbeto.Sim.Interfaz.Comun.UserControls.LabelTextBox();
          this.lblDirec2 = new System.Windows.Forms.Label();
          this.lblNombres = new System.Windows.Forms.Label();
          this.lblApellidos = new System.Windows.Forms.Label();
          this.NumDocPadUsMeEdT = new System.Windows.Forms.Label();
          this.DocPadUsuMenEdadT = new System.Windows.Forms.Label();
          this.NomPadUsuMenEdadT = new System.Windows.Forms.Label();
          this.TipPadreT = new System.Windows.Forms.Label();
          this.NumDocMadUsMeEdT = new System.Windows.Forms.Label();
          this.DocMadUsuMenEdadT = new System.Windows.Forms.Label();
          this.NomMadUsuMenEdadT = new System.Windows.Forms.Label();
          this.TipMadreT = new System.Windows.Forms.Label();
          this.lblDireccion = new System.Windows.Forms.Label();
          this.lblDistrito = new System.Windows.Forms.Label();
          this.lblDep_Prov = new System.Windows.Forms.Label();
          this.lblConvenios = new System.Windows.Forms.Label();
          this.DondeImpresion = new System.Windows.Forms.Label();
          this.lblCarAnt = new System.Windows.Forms.Label();
          this.lblNoTrab = new System.Windows.Forms.Label();
          this.ctlCopias = new Torbeto.Sim.Interfaz.Comun.Texto();
          this.label1 = new System.Windows.Forms.Label();
          this.lblRev_TAE = new System.Windows.Forms.Label();
          this.lblRev_ProRes = new System.Windows.Forms.Label();
          this.lblFechaVenc = new System.Windows.Forms.Label();
          this.lblCE_Ant = new System.Windows.Forms.Label();
          this.lblRev_Pasaporte = new System.Windows.Forms.Label();
          this.groupBox9 = new System.Windows.Forms.GroupBox();
          this.ctlFecNacA = new System.Windows.Forms.TextBox();
          this.ctlFecNacM = new System.Windows.Forms.TextBox();
          this.ctlFechaNacD = new System.Windows.Forms.TextBox();
          this.chkFecNac = new System.Windows.Forms.CheckBox();
          this.rdbAnverso = new System.Windows.Forms.RadioButton();
          this.rdbReverso = new System.Windows.Forms.RadioButton();
          this.lblRev_FExped = new System.Windows.Forms.Label();
          this.lblRev_Cabello = new System.Windows.Forms.Label();
          this.lblRev_Ojos = new System.Windows.Forms.Label();
          this.groupBox4 = new System.Windows.Forms.GroupBox();
          this.cmdRegistraFicha = new System.Windows.Forms.Button();
          this.grdFicha = new System.Windows.Forms.DataGridView();
          this.sNumeroTramiteFicha = new System.Windows.Forms.DataGridViewTextBoxColumn();
          this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
          this.mnuFicha = new System.Windows.Forms.ContextMenuStrip(this.components);
          this.quitarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.quitarTodosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
          this.marcarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.desmarcarTodosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
          this.lblCantFicha = new System.Windows.Forms.Label();
          this.cmdPreviewFicha = new System.Windows.Forms.Button();
          this.cmdRemoveFicha = new System.Windows.Forms.Button();
          this.cmdPrintFicha = new System.Windows.Forms.Button();
          this.label20 = new System.Windows.Forms.Label();
          this.lblCodigoCalMig = new System.Windows.Forms.Label();
          this.picHuella = new System.Windows.Forms.PictureBox();
          this.picRostro = new System.Windows.Forms.PictureBox();
          this.picFirma = new System.Windows.Forms.PictureBox();
          this.lblFechaN = new System.Windows.Forms.Label();
          this.lblEstadoC = new System.Windows.Forms.Label();
          this.lblSexo = new System.Windows.Forms.Label();
          this.lblNacionalidad = new System.Windows.Forms.Label();
          this.groupBox1 = new System.Windows.Forms.GroupBox();
          this.ctlNroTramite = new Torbeto.Sim.Interfaz.Comun.Texto();
          this.cmdExpediente = new System.Windows.Forms.Button();
          this.lblFechaTram = new System.Windows.Forms.Label();
          this.groupBox6 = new System.Windows.Forms.GroupBox();
          this.ctlFechaIng = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
          this.chkFechIng = new System.Windows.Forms.CheckBox();
          this.cmdLimpiar = new System.Windows.Forms.Button();
          this.chkCE_Cola = new System.Windows.Forms.CheckBox();
          this.chkFicha_Cola = new System.Windows.Forms.CheckBox();
          this.cmdEnviarCola = new System.Windows.Forms.Button();
          this.label9 = new System.Windows.Forms.Label();
          this.lblEstadoTram = new System.Windows.Forms.Label();
          this.label14 = new System.Windows.Forms.Label();
          this.groupBox2 = new System.Windows.Forms.GroupBox();
          this.lblCantCE = new System.Windows.Forms.Label();
          this.grdColaCE = new System.Windows.Forms.DataGridView();
          this.sNumeroTramiteImpresion = new System.Windows.Forms.DataGridViewTextBoxColumn();
          this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
          this.colIdPersona = new System.Windows.Forms.DataGridViewTextBoxColumn();
          this.cmdPreviewCE = new System.Windows.Forms.Button();
          this.cmdRemoveCE = new System.Windows.Forms.Button();
          this.cmdPrintCE = new System.Windows.Forms.Button();
          this.label2 = new System.Windows.Forms.Label();
          this.lblOCRB2_ = new System.Windows.Forms.Label();
          this.lblOCRB1_ = new System.Windows.Forms.Label();
          this.groupBox3 = new System.Windows.Forms.GroupBox();
          this.cmdCerrar = new System.Windows.Forms.Button();
          this.cmdMovMig = new System.Windows.Forms.Button();
          this.picReverso = new System.Windows.Forms.PictureBox();
          this.picAnverso = new System.Windows.Forms.PictureBox();
          this.toolTip = new System.Windows.Forms.ToolTip(this.components);
          this.pnlMain.SuspendLayout();
          this.groupBox5.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.pbxRev_codigoQR)).BeginInit();
          this.groupBox9.SuspendLayout();
          this.groupBox4.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.grdFicha)).BeginInit();
          this.mnuFicha.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.picHuella)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.picRostro)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.picFirma)).BeginInit();
          this.groupBox1.SuspendLayout();
          this.groupBox6.SuspendLayout();
          this.groupBox2.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.grdColaCE)).BeginInit();
          this.groupBox3.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.picReverso)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.picAnverso)).BeginInit();
          this.SuspendLayout();
          // 
          // pnlMain
          // 
          this.pnlMain.BackColor = System.Drawing.SystemColors.Control;
          this.pnlMain.Controls.Add(this.groupBox5);
          this.pnlMain.Controls.Add(this.lblFrontNacionalidad);
          this.pnlMain.Controls.Add(this.lblFrontCalMig);
          this.pnlMain.Controls.Add(this.lblTipoTramite);
          this.pnlMain.Controls.Add(this.lblFrontEstadoC);
          this.pnlMain.Controls.Add(this.lblFrontSexo);
          this.pnlMain.Controls.Add(this.lvlRev_Residencia);
          this.pnlMain.Controls.Add(this.lblOCRB3);
          this.pnlMain.Controls.Add(this.lblRev_Escaner);
          this.pnlMain.Controls.Add(this.lblOCRB1);
          this.pnlMain.Controls.Add(this.lblRev_LinkVerificaCE);
          this.pnlMain.Controls.Add(this.lblOCRB2);
          this.pnlMain.Controls.Add(this.lblRev_VencResidencia);
          this.pnlMain.Controls.Add(this.pbxRev_codigoQR);
          this.pnlMain.Controls.Add(this.lblNroCE);
          this.pnlMain.Controls.Add(this.lblCalMig);
          this.pnlMain.Controls.Add(this.lblFrontDocumentoViaje);
          this.pnlMain.Controls.Add(this.lblFrontCaducidad);
          this.pnlMain.Controls.Add(this.lblFrontEmision);
          this.pnlMain.Controls.Add(this.lblFrontNroCE);
          this.pnlMain.Controls.Add(this.lblFrontFechaN);
          this.pnlMain.Controls.Add(this.lblFrontNombres);
          this.pnlMain.Controls.Add(this.lblFrontApellidos);
          this.pnlMain.Controls.Add(this.lblTipoTramite1);
          this.pnlMain.Controls.Add(this.labelTextBoxHorizontal);
          this.pnlMain.Controls.Add(this.labelTextBoxInclinado);
          this.pnlMain.Controls.Add(this.lblTipoTramite2);
          this.pnlMain.Controls.Add(this.lblNombreDedo);
          this.pnlMain.Controls.Add(this.lblDirec2);
          this.pnlMain.Controls.Add(this.lblNombres);
          this.pnlMain.Controls.Add(this.lblApellidos);
          this.pnlMain.Controls.Add(this.NumDocPadUsMeEdT);
          this.pnlMain.Controls.Add(this.DocPadUsuMenEdadT);
          this.pnlMain.Controls.Add(this.NomPadUsuMenEdadT);
          this.pnlMain.Controls.Add(this.TipPadreT);
          this.pnlMain.Controls.Add(this.NumDocMadUsMeEdT);
          this.pnlMain.Controls.Add(this.DocMadUsuMenEdadT);
          this.pnlMain.Controls.Add(this.NomMadUsuMenEdadT);
          this.pnlMain.Controls.Add(this.TipMadreT);
          this.pnlMain.Controls.Add(this.lblDireccion);
          this.pnlMain.Controls.Add(this.lblDistrito);
          this.pnlMain.Controls.Add(this.lblDep_Prov);
          this.pnlMain.Controls.Add(this.lblConvenios);
          this.pnlMain.Controls.Add(this.DondeImpresion);
          this.pnlMain.Controls.Add(this.lblCarAnt);
          this.pnlMain.Controls.Add(this.lblNoTrab);
          this.pnlMain.Controls.Add(this.ctlCopias);
          this.pnlMain.Controls.Add(this.label1);
          this.pnlMain.Controls.Add(this.lblRev_TAE);
          this.pnlMain.Controls.Add(this.lblRev_ProRes);
          this.pnlMain.Controls.Add(this.lblFechaVenc);
          this.pnlMain.Controls.Add(this.lblCE_Ant);
          this.pnlMain.Controls.Add(this.lblRev_Pasaporte);
          this.pnlMain.Controls.Add(this.groupBox9);
          this.pnlMain.Controls.Add(this.lblRev_FExped);
          this.pnlMain.Controls.Add(this.lblRev_Cabello);
          this.pnlMain.Controls.Add(this.lblRev_Ojos);
          this.pnlMain.Controls.Add(this.groupBox4);
          this.pnlMain.Controls.Add(this.lblCodigoCalMig);
          this.pnlMain.Controls.Add(this.picHuella);
          this.pnlMain.Controls.Add(this.picRostro);
          this.pnlMain.Controls.Add(this.picFirma);
          this.pnlMain.Controls.Add(this.lblFechaN);
          this.pnlMain.Controls.Add(this.lblEstadoC);
          this.pnlMain.Controls.Add(this.lblSexo);
          this.pnlMain.Controls.Add(this.lblNacionalidad);
          this.pnlMain.Controls.Add(this.groupBox1);
          this.pnlMain.Controls.Add(this.groupBox2);
          this.pnlMain.Controls.Add(this.groupBox3);
          this.pnlMain.Controls.Add(this.picReverso);
          this.pnlMain.Controls.Add(this.picAnverso);
          this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
          this.pnlMain.Location = new System.Drawing.Point(0, 0);
          this.pnlMain.Name = "pnlMain";
          this.pnlMain.Size = new System.Drawing.Size(756, 495);
          this.pnlMain.TabIndex = 2;
          // 
          // groupBox5
          // 
          this.groupBox5.Controls.Add(this.cbImpresoraLista);
          this.groupBox5.Location = new System.Drawing.Point(3, 232);
          this.groupBox5.Name = "groupBox5";
          this.groupBox5.Size = new System.Drawing.Size(354, 49);
          this.groupBox5.TabIndex = 146;
          this.groupBox5.TabStop = false;
          this.groupBox5.Text = "Impresora";
          // 
          // cbImpresoraLista
          // 
          this.cbImpresoraLista.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cbImpresoraLista.FormattingEnabled = true;
          this.cbImpresoraLista.Location = new System.Drawing.Point(6, 20);
          this.cbImpresoraLista.Name = "cbImpresoraLista";
          this.cbImpresoraLista.Size = new System.Drawing.Size(121, 21);
          this.cbImpresoraLista.TabIndex = 0;
          this.cbImpresoraLista.SelectedValueChanged += new System.EventHandler(this.cbImpresoraLista_SelectedValueChanged);
          // 
          // lblFrontNacionalidad
          // 
          this.lblFrontNacionalidad.AutoSize = true;
          this.lblFrontNacionalidad.BackColor = System.Drawing.Color.AliceBlue;
          this.lblFrontNacionalidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.lblFrontNacionalidad.Location = new System.Drawing.Point(366, 117);
          this.lblFrontNacionalidad.Name = "lblFrontNacionalidad";
          this.lblFrontNacionalidad.Size = new System.Drawing.Size(93, 9);
          this.lblFrontNacionalidad.TabIndex = 127;
          this.lblFrontNacionalidad.Text = "Nacionalidad / Nationality:";
          // 
          // lblFrontCalMig
          // 
          this.lblFrontCalMig.AutoSize = true;
          this.lblFrontCalMig.BackColor = System.Drawing.Color.AliceBlue;
          this.lblFrontCalMig.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.lblFrontCalMig.Location = new System.Drawing.Point(366, 188);
          this.lblFrontCalMig.Name = "lblFrontCalMig";
          this.lblFrontCalMig.Size = new System.Drawing.Size(135, 9);
          this.lblFrontCalMig.TabIndex = 124;
          this.lblFrontCalMig.Text = "Calidad Migratoria / Migratory Quality:";
          // 
          // lblTipoTramite
          // 
          this.lblTipoTramite.BackColor = System.Drawing.Color.White;
          this.lblTipoTramite.Font = new System.Drawing.Font("Arial", 5F);
          this.lblTipoTramite.ForeColor = System.Drawing.Color.Black;
          this.lblTipoTramite.Location = new System.Drawing.Point(257, 90);
          this.lblTipoTramite.Name = "lblTipoTramite";
          this.lblTipoTramite.Size = new System.Drawing.Size(15, 104);
          this.lblTipoTramite.TabIndex = 119;
          this.lblTipoTramite.Text = "INVALIDA EL ANTERIOR";
          this.lblTipoTramite.TextDrawMode = Torbeto.Sim.Interfaz.Comun.UserControls.TextDrawMode.Horizontal;
          this.lblTipoTramite.Visible = false;
          // 
          // lblFrontEstadoC
          // 
          this.lblFrontEstadoC.AutoSize = true;
          this.lblFrontEstadoC.BackColor = System.Drawing.Color.AliceBlue;
          this.lblFrontEstadoC.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.lblFrontEstadoC.Location = new System.Drawing.Point(499, 168);
          this.lblFrontEstadoC.Name = "lblFrontEstadoC";
          this.lblFrontEstadoC.Size = new System.Drawing.Size(101, 9);
          this.lblFrontEstadoC.TabIndex = 130;
          this.lblFrontEstadoC.Text = "Estado Civil / Marital Status:";
          // 
          // lblFrontSexo
          // 
          this.lblFrontSexo.AutoSize = true;
          this.lblFrontSexo.BackColor = System.Drawing.Color.AliceBlue;
          this.lblFrontSexo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.lblFrontSexo.Location = new System.Drawing.Point(366, 165);
          this.lblFrontSexo.Name = "lblFrontSexo";
          this.lblFrontSexo.Size = new System.Drawing.Size(43, 9);
          this.lblFrontSexo.TabIndex = 129;
          this.lblFrontSexo.Text = "Sexo / Sex:";
          // 
          // lvlRev_Residencia
          // 
          this.lvlRev_Residencia.AutoSize = true;
          this.lvlRev_Residencia.BackColor = System.Drawing.Color.AliceBlue;
          this.lvlRev_Residencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.lvlRev_Residencia.Location = new System.Drawing.Point(313, 119);
          this.lvlRev_Residencia.Name = "lvlRev_Residencia";
          this.lvlRev_Residencia.Size = new System.Drawing.Size(215, 9);
          this.lvlRev_Residencia.TabIndex = 145;
          this.lvlRev_Residencia.Text = "Departamento/Provincia/Distrito / Current Place of Residence:";
          // 
          // lblOCRB3
          // 
          this.lblOCRB3.AutoSize = true;
          this.lblOCRB3.BackColor = System.Drawing.Color.AliceBlue;
          this.lblOCRB3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
          this.lblOCRB3.Location = new System.Drawing.Point(259, 204);
          this.lblOCRB3.Name = "lblOCRB3";
          this.lblOCRB3.Size = new System.Drawing.Size(311, 20);
          this.lblOCRB3.TabIndex = 138;
          this.lblOCRB3.Text = "XXXXXXXX<<EMISOR<<<<<<<<<<<<<<";
          this.lblOCRB3.Visible = false;
          // 
          // lblRev_Escaner
          // 
          this.lblRev_Escaner.AutoSize = true;
          this.lblRev_Escaner.BackColor = System.Drawing.Color.AliceBlue;
          this.lblRev_Escaner.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.lblRev_Escaner.Location = new System.Drawing.Point(269, 81);
          this.lblRev_Escaner.Name = "lblRev_Escaner";
          this.lblRev_Escaner.Size = new System.Drawing.Size(39, 9);
          this.lblRev_Escaner.TabIndex = 142;
          this.lblRev_Escaner.Text = "Escanear:";
          // 
          // lblOCRB1
          // 
          this.lblOCRB1.AutoSize = true;
          this.lblOCRB1.BackColor = System.Drawing.Color.AliceBlue;
          this.lblOCRB1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
          this.lblOCRB1.Location = new System.Drawing.Point(259, 169);
          this.lblOCRB1.Name = "lblOCRB1";
          this.lblOCRB1.Size = new System.Drawing.Size(281, 20);
          this.lblOCRB1.TabIndex = 97;
          this.lblOCRB1.Text = "I<PER0000000000<<<<<<<<<<<<<<<";
          this.lblOCRB1.Visible = false;
          // 
          // lblRev_LinkVerificaCE
          // 
          this.lblRev_LinkVerificaCE.AutoSize = true;
          this.lblRev_LinkVerificaCE.BackColor = System.Drawing.Color.AliceBlue;
          this.lblRev_LinkVerificaCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold);
          this.lblRev_LinkVerificaCE.ForeColor = System.Drawing.SystemColors.WindowText;
          this.lblRev_LinkVerificaCE.Location = new System.Drawing.Point(259, 62);
          this.lblRev_LinkVerificaCE.Name = "lblRev_LinkVerificaCE";
          this.lblRev_LinkVerificaCE.Size = new System.Drawing.Size(254, 9);
          this.lblRev_LinkVerificaCE.TabIndex = 141;
          this.lblRev_LinkVerificaCE.Text = "https://validacion.example/servicio/VerificaCE";
          // 
          // lblOCRB2
          // 
          this.lblOCRB2.AutoSize = true;
          this.lblOCRB2.BackColor = System.Drawing.Color.AliceBlue;
          this.lblOCRB2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
          this.lblOCRB2.Location = new System.Drawing.Point(259, 186);
          this.lblOCRB2.Name = "lblOCRB2";
          this.lblOCRB2.Size = new System.Drawing.Size(289, 20);
          this.lblOCRB2.TabIndex = 98;
          this.lblOCRB2.Text = "0000000M0000000PER<<<<<<<<<<<0";
          this.lblOCRB2.Visible = false;
          // 
          // lblRev_VencResidencia
          // 
          this.lblRev_VencResidencia.AutoSize = true;
          this.lblRev_VencResidencia.BackColor = System.Drawing.Color.AliceBlue;
          this.lblRev_VencResidencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.lblRev_VencResidencia.Location = new System.Drawing.Point(259, 54);
          this.lblRev_VencResidencia.Name = "lblRev_VencResidencia";
          this.lblRev_VencResidencia.Size = new System.Drawing.Size(99, 9);
          this.lblRev_VencResidencia.TabIndex = 140;
          this.lblRev_VencResidencia.Text = "Vencimiento de Residencia:";
          // 
          // pbxRev_codigoQR
          // 
          this.pbxRev_codigoQR.ErrorImage = null;
          this.pbxRev_codigoQR.Image = ((System.Drawing.Image)(resources.GetObject("pbxRev_codigoQR.Image")));
          this.pbxRev_codigoQR.Location = new System.Drawing.Point(265, 90);
          this.pbxRev_codigoQR.Name = "pbxRev_codigoQR";
          this.pbxRev_codigoQR.Size = new System.Drawing.Size(45, 43);
          this.pbxRev_codigoQR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
          this.pbxRev_codigoQR.TabIndex = 139;
          this.pbxRev_codigoQR.TabStop = false;
          // 
          // lblNroCE
          // 
          this.lblNroCE.AutoSize = true;
          this.lblNroCE.BackColor = System.Drawing.Color.AliceBlue;
          this.lblNroCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold);
          this.lblNroCE.ForeColor = System.Drawing.SystemColors.WindowText;
          this.lblNroCE.Location = new System.Drawing.Point(505, 51);
          this.lblNroCE.Name = "lblNroCE";
          this.lblNroCE.Size = new System.Drawing.Size(50, 9);
          this.lblNroCE.TabIndex = 64;
          this.lblNroCE.Text = "000000000";
          // 
          // lblCalMig
          // 
          this.lblCalMig.AutoSize = true;
          this.lblCalMig.BackColor = System.Drawing.Color.AliceBlue;
          this.lblCalMig.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
          this.lblCalMig.ForeColor = System.Drawing.SystemColors.WindowText;
          this.lblCalMig.Location = new System.Drawing.Point(366, 198);
          this.lblCalMig.Name = "lblCalMig";
          this.lblCalMig.Size = new System.Drawing.Size(130, 12);
          this.lblCalMig.TabIndex = 73;
          this.lblCalMig.Text = "CALIDAD MIGRATORIA";
          // 
          // lblFrontDocumentoViaje
          // 
          this.lblFrontDocumentoViaje.AutoSize = true;
          this.lblFrontDocumentoViaje.BackColor = System.Drawing.Color.AliceBlue;
          this.lblFrontDocumentoViaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.lblFrontDocumentoViaje.Location = new System.Drawing.Point(499, 207);
          this.lblFrontDocumentoViaje.Name = "lblFrontDocumentoViaje";
          this.lblFrontDocumentoViaje.Size = new System.Drawing.Size(74, 9);
          this.lblFrontDocumentoViaje.TabIndex = 137;
          this.lblFrontDocumentoViaje.Text = "Documento de viaje:";
          // 
          // lblFrontCaducidad
          // 
          this.lblFrontCaducidad.AutoSize = true;
          this.lblFrontCaducidad.BackColor = System.Drawing.Color.AliceBlue;
          this.lblFrontCaducidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.lblFrontCaducidad.Location = new System.Drawing.Point(499, 147);
          this.lblFrontCaducidad.Name = "lblFrontCaducidad";
          this.lblFrontCaducidad.Size = new System.Drawing.Size(97, 9);
          this.lblFrontCaducidad.TabIndex = 135;
          this.lblFrontCaducidad.Text = "Caducidad / Date of Expiry:";
          // 
          // lblFrontEmision
          // 
          this.lblFrontEmision.AutoSize = true;
          this.lblFrontEmision.BackColor = System.Drawing.Color.AliceBlue;
          this.lblFrontEmision.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.lblFrontEmision.Location = new System.Drawing.Point(499, 124);
          this.lblFrontEmision.Name = "lblFrontEmision";
          this.lblFrontEmision.Size = new System.Drawing.Size(83, 9);
          this.lblFrontEmision.TabIndex = 133;
          this.lblFrontEmision.Text = "Emisión / date of Issue:";
          // 
          // lblFrontNroCE
          // 
          this.lblFrontNroCE.AutoSize = true;
          this.lblFrontNroCE.BackColor = System.Drawing.Color.AliceBlue;
          this.lblFrontNroCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold);
          this.lblFrontNroCE.Location = new System.Drawing.Point(366, 51);
          this.lblFrontNroCE.Name = "lblFrontNroCE";
          this.lblFrontNroCE.Size = new System.Drawing.Size(136, 9);
          this.lblFrontNroCE.TabIndex = 131;
          this.lblFrontNroCE.Text = "CARNÉ DE EXTRANJERÍA N°";
          // 
          // lblFrontFechaN
          // 
          this.lblFrontFechaN.AutoSize = true;
          this.lblFrontFechaN.BackColor = System.Drawing.Color.AliceBlue;
          this.lblFrontFechaN.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.lblFrontFechaN.Location = new System.Drawing.Point(366, 141);
          this.lblFrontFechaN.Name = "lblFrontFechaN";
          this.lblFrontFechaN.Size = new System.Drawing.Size(127, 9);
          this.lblFrontFechaN.TabIndex = 128;
          this.lblFrontFechaN.Text = "Fecha de Nacimiento / Date of Birth:";
          // 
          // lblFrontNombres
          // 
          this.lblFrontNombres.AutoSize = true;
          this.lblFrontNombres.BackColor = System.Drawing.Color.AliceBlue;
          this.lblFrontNombres.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.lblFrontNombres.Location = new System.Drawing.Point(366, 92);
          this.lblFrontNombres.Name = "lblFrontNombres";
          this.lblFrontNombres.Size = new System.Drawing.Size(92, 9);
          this.lblFrontNombres.TabIndex = 126;
          this.lblFrontNombres.Text = "Nombres / Given Names:";
          // 
          // lblFrontApellidos
          // 
          this.lblFrontApellidos.AutoSize = true;
          this.lblFrontApellidos.BackColor = System.Drawing.Color.AliceBlue;
          this.lblFrontApellidos.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.lblFrontApellidos.Location = new System.Drawing.Point(366, 69);
          this.lblFrontApellidos.Name = "lblFrontApellidos";
          this.lblFrontApellidos.Size = new System.Drawing.Size(75, 9);
          this.lblFrontApellidos.TabIndex = 125;
          this.lblFrontApellidos.Text = "Apellidos / Surname:";
          // 
          // lblTipoTramite1
          // 
          this.lblTipoTramite1.BackColor = System.Drawing.Color.White;
          this.lblTipoTramite1.Font = new System.Drawing.Font("Arial", 6F);
          this.lblTipoTramite1.ForeColor = System.Drawing.Color.Black;
          this.lblTipoTramite1.Location = new System.Drawing.Point(247, 90);
          this.lblTipoTramite1.Margin = new System.Windows.Forms.Padding(0);
          this.lblTipoTramite1.Name = "lblTipoTramite1";
          this.lblTipoTramite1.Size = new System.Drawing.Size(15, 104);
          this.lblTipoTramite1.TabIndex = 123;
          this.lblTipoTramite1.Text = "ESTE CARNÉ  ";
          this.lblTipoTramite1.TextDrawMode = Torbeto.Sim.Interfaz.Comun.UserControls.TextDrawMode.Horizontal;
          this.lblTipoTramite1.Visible = false;
          // 
          // labelTextBoxHorizontal
          // 
          this.labelTextBoxHorizontal.BackColor = System.Drawing.Color.White;
          this.labelTextBoxHorizontal.ForeColor = System.Drawing.Color.Red;
          this.labelTextBoxHorizontal.Location = new System.Drawing.Point(529, 58);
          this.labelTextBoxHorizontal.Name = "labelTextBoxHorizontal";
          this.labelTextBoxHorizontal.Size = new System.Drawing.Size(107, 19);
          this.labelTextBoxHorizontal.TabIndex = 121;
          this.labelTextBoxHorizontal.Text = "labelTextBoxHorizontal1";
          this.labelTextBoxHorizontal.TextDrawMode = Torbeto.Sim.Interfaz.Comun.UserControls.TextDrawModelN.Horizontal;
          // 
          // labelTextBoxInclinado
          // 
          this.labelTextBoxInclinado.BackColor = System.Drawing.Color.White;
          this.labelTextBoxInclinado.Location = new System.Drawing.Point(529, 26);
          this.labelTextBoxInclinado.Name = "labelTextBoxInclinado";
          this.labelTextBoxInclinado.Size = new System.Drawing.Size(107, 83);
          this.labelTextBoxInclinado.TabIndex = 122;
          this.labelTextBoxInclinado.Text = "labelTextBoxInclinado1";
          this.labelTextBoxInclinado.TextDrawMode = Torbeto.Sim.Interfaz.Comun.UserControls.TextDrawModeI.Horizontal;
          // 
          // lblTipoTramite2
          // 
          this.lblTipoTramite2.BackColor = System.Drawing.Color.White;
          this.lblTipoTramite2.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
          this.lblTipoTramite2.ForeColor = System.Drawing.Color.Black;
          this.lblTipoTramite2.Location = new System.Drawing.Point(270, 72);
          this.lblTipoTramite2.Margin = new System.Windows.Forms.Padding(6);
          this.lblTipoTramite2.Name = "lblTipoTramite2";
          this.lblTipoTramite2.Size = new System.Drawing.Size(88, 10);
          this.lblTipoTramite2.TabIndex = 120;
          this.lblTipoTramite2.Text = "DUPLICADO";
          this.lblTipoTramite2.TextDrawMode = Torbeto.Sim.Interfaz.Comun.UserControls.TextDrawModelN.Horizontal;
          this.lblTipoTramite2.Visible = false;
          // 
          // lblNombreDedo
          // 
          this.lblNombreDedo.BackColor = System.Drawing.Color.White;
          this.lblNombreDedo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.lblNombreDedo.ForeColor = System.Drawing.Color.Black;
          this.lblNombreDedo.Location = new System.Drawing.Point(520, 26);
          this.lblNombreDedo.Name = "lblNombreDedo";
          this.lblNombreDedo.Size = new System.Drawing.Size(10, 83);
          this.lblNombreDedo.TabIndex = 118;
          this.lblNombreDedo.TextDrawMode = Torbeto.Sim.Interfaz.Comun.UserControls.TextDrawMode.Horizontal;
          this.lblNombreDedo.Visible = false;
          // 
          // lblDirec2
          // 
          this.lblDirec2.AutoSize = true;
          this.lblDirec2.BackColor = System.Drawing.Color.AliceBlue;
          this.lblDirec2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.lblDirec2.Location = new System.Drawing.Point(312, 138);
          this.lblDirec2.Name = "lblDirec2";
          this.lblDirec2.Size = new System.Drawing.Size(40, 9);
          this.lblDirec2.TabIndex = 115;
          this.lblDirec2.Text = "Dirección:";
          this.lblDirec2.Visible = false;
          // 
          // lblNombres
          // 
          this.lblNombres.AutoSize = true;
          this.lblNombres.BackColor = System.Drawing.Color.AliceBlue;
          this.lblNombres.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
          this.lblNombres.ForeColor = System.Drawing.SystemColors.WindowText;
          this.lblNombres.Location = new System.Drawing.Point(366, 101);
          this.lblNombres.Name = "lblNombres";
          this.lblNombres.Size = new System.Drawing.Size(60, 12);
          this.lblNombres.TabIndex = 66;
          this.lblNombres.Text = "NOMBRES";
          // 
          // lblApellidos
          // 
          this.lblApellidos.AutoSize = true;
          this.lblApellidos.BackColor = System.Drawing.Color.AliceBlue;
          this.lblApellidos.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
          this.lblApellidos.ForeColor = System.Drawing.SystemColors.WindowText;
          this.lblApellidos.Location = new System.Drawing.Point(366, 78);
          this.lblApellidos.Name = "lblApellidos";
          this.lblApellidos.Size = new System.Drawing.Size(66, 12);
          this.lblApellidos.TabIndex = 65;
          this.lblApellidos.Text = "APELLIDOS";
          // 
          // NumDocPadUsMeEdT
          // 
          this.NumDocPadUsMeEdT.AutoSize = true;
          this.NumDocPadUsMeEdT.BackColor = System.Drawing.Color.AliceBlue;
          this.NumDocPadUsMeEdT.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
          this.NumDocPadUsMeEdT.Location = new System.Drawing.Point(461, 105);
          this.NumDocPadUsMeEdT.Name = "NumDocPadUsMeEdT";
          this.NumDocPadUsMeEdT.Size = new System.Drawing.Size(43, 12);
          this.NumDocPadUsMeEdT.TabIndex = 114;
          this.NumDocPadUsMeEdT.Text = "NDPme";
          this.NumDocPadUsMeEdT.Visible = false;
          // 
          // DocPadUsuMenEdadT
          // 
          this.DocPadUsuMenEdadT.AutoSize = true;
          this.DocPadUsuMenEdadT.BackColor = System.Drawing.Color.AliceBlue;
          this.DocPadUsuMenEdadT.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.DocPadUsuMenEdadT.Location = new System.Drawing.Point(461, 96);
          this.DocPadUsuMenEdadT.Name = "DocPadUsuMenEdadT";
          this.DocPadUsuMenEdadT.Size = new System.Drawing.Size(32, 9);
          this.DocPadUsuMenEdadT.TabIndex = 113;
          this.DocPadUsuMenEdadT.Text = "TDPme";
          this.DocPadUsuMenEdadT.Visible = false;
          // 
          // NomPadUsuMenEdadT
          // 
          this.NomPadUsuMenEdadT.AutoSize = true;
          this.NomPadUsuMenEdadT.BackColor = System.Drawing.Color.AliceBlue;
          this.NomPadUsuMenEdadT.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
          this.NomPadUsuMenEdadT.Location = new System.Drawing.Point(312, 105);
          this.NomPadUsuMenEdadT.Name = "NomPadUsuMenEdadT";
          this.NomPadUsuMenEdadT.Size = new System.Drawing.Size(35, 12);
          this.NomPadUsuMenEdadT.TabIndex = 112;
          this.NomPadUsuMenEdadT.Text = "NPme";
          this.NomPadUsuMenEdadT.Visible = false;
          // 
          // TipPadreT
          // 
          this.TipPadreT.AutoSize = true;
          this.TipPadreT.BackColor = System.Drawing.Color.AliceBlue;
          this.TipPadreT.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.TipPadreT.Location = new System.Drawing.Point(312, 96);
          this.TipPadreT.Name = "TipPadreT";
          this.TipPadreT.Size = new System.Drawing.Size(26, 9);
          this.TipPadreT.TabIndex = 111;
          this.TipPadreT.Text = "TPme";
          this.TipPadreT.Visible = false;
          // 
          // NumDocMadUsMeEdT
          // 
          this.NumDocMadUsMeEdT.AutoSize = true;
          this.NumDocMadUsMeEdT.BackColor = System.Drawing.Color.AliceBlue;
          this.NumDocMadUsMeEdT.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
          this.NumDocMadUsMeEdT.Location = new System.Drawing.Point(461, 85);
          this.NumDocMadUsMeEdT.Name = "NumDocMadUsMeEdT";
          this.NumDocMadUsMeEdT.Size = new System.Drawing.Size(46, 12);
          this.NumDocMadUsMeEdT.TabIndex = 110;
          this.NumDocMadUsMeEdT.Text = "NDMme";
          this.NumDocMadUsMeEdT.Visible = false;
          // 
          // DocMadUsuMenEdadT
          // 
          this.DocMadUsuMenEdadT.AutoSize = true;
          this.DocMadUsuMenEdadT.BackColor = System.Drawing.Color.AliceBlue;
          this.DocMadUsuMenEdadT.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.DocMadUsuMenEdadT.Location = new System.Drawing.Point(461, 76);
          this.DocMadUsuMenEdadT.Name = "DocMadUsuMenEdadT";
          this.DocMadUsuMenEdadT.Size = new System.Drawing.Size(34, 9);
          this.DocMadUsuMenEdadT.TabIndex = 109;
          this.DocMadUsuMenEdadT.Text = "TDMme";
          this.DocMadUsuMenEdadT.Visible = false;
          // 
          // NomMadUsuMenEdadT
          // 
          this.NomMadUsuMenEdadT.AutoSize = true;
          this.NomMadUsuMenEdadT.BackColor = System.Drawing.Color.AliceBlue;
          this.NomMadUsuMenEdadT.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
          this.NomMadUsuMenEdadT.Location = new System.Drawing.Point(312, 85);
          this.NomMadUsuMenEdadT.Name = "NomMadUsuMenEdadT";
          this.NomMadUsuMenEdadT.Size = new System.Drawing.Size(38, 12);
          this.NomMadUsuMenEdadT.TabIndex = 108;
          this.NomMadUsuMenEdadT.Text = "NMme";
          this.NomMadUsuMenEdadT.Visible = false;
          // 
          // TipMadreT
          // 
          this.TipMadreT.AutoSize = true;
          this.TipMadreT.BackColor = System.Drawing.Color.AliceBlue;
          this.TipMadreT.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
          this.TipMadreT.Location = new System.Drawing.Point(312, 76);
          this.TipMadreT.Name = "TipMadreT";
          this.TipMadreT.Size = new System.Drawing.Size(28, 9);
          this.TipMadreT.TabIndex = 107;
          this.TipMadreT.Text = "TMme";
          this.TipMadreT.Visible = false;
          // 
          // lblDireccion
          // 
          this.lblDireccion.AutoSize = true;
          this.lblDireccion.BackColor = System.Drawing.Color.AliceBlue;
          this.lblDireccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
          this.lblDireccion.Location = new System.Drawing.Point(312, 147);
          this.lblDireccion.Name = "lblDireccion";
          this.lblDireccion.Size = new System.Drawing.Size(57, 12);
          this.lblDireccion.TabIndex = 106;
          this.lblDireccion.Text = "Direccion:";
          this.lblDireccion.Visible = false;
          // 
          // lblDistrito
          // 
          this.lblDistrito.AutoSize = true;
          this.lblDistrito.BackColor = System.Drawing.Color.AliceBlue;
          this.lblDistrito.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
          this.lblDistrito.Location = new System.Drawing.Point(312, 127);
          this.lblDistrito.Name = "lblDistrito";
          this.lblDistrito.Size = new System.Drawing.Size(47, 12);
          this.lblDistrito.TabIndex = 105;
          this.lblDistrito.Text = "Distrito:";
          this.lblDistrito.Visible = false;
          // 
          // lblDep_Prov
          // 
          this.lblDep_Prov.AutoSize = true;
          this.lblDep_Prov.BackColor = System.Drawing.Color.AliceBlue;
          this.lblDep_Prov.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
          this.lblDep_Prov.Location = new System.Drawing.Point(358, 15);
          this.lblDep_Prov.Name = "lblDep_Prov";
          this.lblDep_Prov.Size = new System.Drawing.Size(50, 12);
          this.lblDep_Prov.TabIndex = 104;
          this.lblDep_Prov.Text = "Dep_Prov:";
          this.lblDep_Prov.Visible = false;
          // 
          // lblConvenios
          // 
          this.lblConvenios.AutoSize = true;
          this.lblConvenios.BackColor = System.Drawing.Color.AliceBlue;
          this.lblConvenios.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
          this.lblConvenios.Location = new System.Drawing.Point(324, 14);
          this.lblConvenios.Name = "lblConvenios";
          this.lblConvenios.Size = new System.Drawing.Size(28, 13);
          this.lblConvenios.TabIndex = 103;
          this.lblConvenios.Text = "CNV";
          this.lblConvenios.Visible = false;
          // 
          // DondeImpresion
          // 
          this.DondeImpresion.AutoSize = true;
          this.DondeImpresion.BackColor = System.Drawing.Color.AliceBlue;
          this.DondeImpresion.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
          this.DondeImpresion.Location = new System.Drawing.Point(305, 14);
          this.DondeImpresion.Name = "DondeImpresion";
          this.DondeImpresion.Size = new System.Drawing.Size(18, 13);
          this.DondeImpresion.TabIndex = 102;
          this.DondeImpresion.Text = "DI";
          this.DondeImpresion.Visible = false;
          // 
          // lblCarAnt
          // 
          this.lblCarAnt.AutoSize = true;
          this.lblCarAnt.BackColor = System.Drawing.Color.AliceBlue;
          this.lblCarAnt.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
          this.lblCarAnt.ForeColor = System.Drawing.SystemColors.WindowText;
          this.lblCarAnt.Location = new System.Drawing.Point(259, 17);
          this.lblCarAnt.Name = "lblCarAnt";
          this.lblCarAnt.Size = new System.Drawing.Size(41, 10);
          this.lblCarAnt.TabIndex = 101;
          this.lblCarAnt.Text = "99/99/9999";
          this.lblCarAnt.Visible = false;
          // 
          // lblNoTrab
          // 
          this.lblNoTrab.AutoSize = true;
          this.lblNoTrab.BackColor = System.Drawing.Color.AliceBlue;
          this.lblNoTrab.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold);
          this.lblNoTrab.ForeColor = System.Drawing.Color.Red;
          this.lblNoTrab.Location = new System.Drawing.Point(263, 9);
          this.lblNoTrab.Name = "lblNoTrab";
          this.lblNoTrab.Size = new System.Drawing.Size(41, 10);
          this.lblNoTrab.TabIndex = 100;
          this.lblNoTrab.Text = "NO TRAB";
          // 
          // ctlCopias
          // 
          this.ctlCopias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.ctlCopias.BackColorFocus = System.Drawing.Color.Empty;
          this.ctlCopias.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
          this.ctlCopias.Comment = "";
          this.ctlCopias.DisabledBackColor = System.Drawing.Color.Empty;
          this.ctlCopias.DisabledForeColor = System.Drawing.Color.Empty;
          this.ctlCopias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.ctlCopias.ForeColor = System.Drawing.Color.DimGray;
          this.ctlCopias.Location = new System.Drawing.Point(321, 448);
          this.ctlCopias.MaxLength = 1;
          this.ctlCopias.Name = "ctlCopias";
          this.ctlCopias.ProcesarTeclaEnter = true;
          this.ctlCopias.Size = new System.Drawing.Size(31, 20);
          this.ctlCopias.TabIndex = 70;
          this.ctlCopias.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.TextoNumericoPunto;
          this.ctlCopias.Visible = false;
          // 
          // label1
          // 
          this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.label1.AutoSize = true;
          this.label1.Location = new System.Drawing.Point(278, 452);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(45, 13);
          this.label1.TabIndex = 79;
          this.label1.Text = "Copias :";
          this.label1.Visible = false;
          // 
          // lblRev_TAE
          // 
          this.lblRev_TAE.BackColor = System.Drawing.Color.AliceBlue;
          this.lblRev_TAE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblRev_TAE.Location = new System.Drawing.Point(615, 17);
          this.lblRev_TAE.Name = "lblRev_TAE";
          this.lblRev_TAE.Size = new System.Drawing.Size(25, 16);
          this.lblRev_TAE.TabIndex = 81;
          this.lblRev_TAE.Text = "0000         0000         0000        0000";
          this.lblRev_TAE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.lblRev_TAE.Visible = false;
          // 
          // lblRev_ProRes
          // 
          this.lblRev_ProRes.BackColor = System.Drawing.Color.AliceBlue;
          this.lblRev_ProRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblRev_ProRes.Location = new System.Drawing.Point(618, 41);
          this.lblRev_ProRes.Name = "lblRev_ProRes";
          this.lblRev_ProRes.Size = new System.Drawing.Size(15, 10);
          this.lblRev_ProRes.TabIndex = 85;
          this.lblRev_ProRes.Text = "0000         0000         0000        0000";
          this.lblRev_ProRes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.lblRev_ProRes.Visible = false;
          // 
          // lblFechaVenc
          // 
          this.lblFechaVenc.AutoSize = true;
          this.lblFechaVenc.BackColor = System.Drawing.Color.AliceBlue;
          this.lblFechaVenc.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
          this.lblFechaVenc.ForeColor = System.Drawing.SystemColors.WindowText;
          this.lblFechaVenc.Location = new System.Drawing.Point(501, 15);
          this.lblFechaVenc.Name = "lblFechaVenc";
          this.lblFechaVenc.Size = new System.Drawing.Size(83, 13);
          this.lblFechaVenc.TabIndex = 80;
          this.lblFechaVenc.Text = "Fec. VencResid:";
          this.lblFechaVenc.Visible = false;
          // 
          // lblCE_Ant
          // 
          this.lblCE_Ant.AutoSize = true;
          this.lblCE_Ant.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
          this.lblCE_Ant.ForeColor = System.Drawing.Color.Red;
          this.lblCE_Ant.Location = new System.Drawing.Point(366, 176);
          this.lblCE_Ant.Name = "lblCE_Ant";
          this.lblCE_Ant.Size = new System.Drawing.Size(0, 11);
          this.lblCE_Ant.TabIndex = 77;
          this.lblCE_Ant.Visible = false;
          // 
          // lblRev_Pasaporte
          // 
          this.lblRev_Pasaporte.AutoSize = true;
          this.lblRev_Pasaporte.BackColor = System.Drawing.Color.AliceBlue;
          this.lblRev_Pasaporte.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
          this.lblRev_Pasaporte.Location = new System.Drawing.Point(499, 214);
          this.lblRev_Pasaporte.Name = "lblRev_Pasaporte";
          this.lblRev_Pasaporte.Size = new System.Drawing.Size(75, 12);
          this.lblRev_Pasaporte.TabIndex = 93;
          this.lblRev_Pasaporte.Text = "Nº Pasaporte:";
          this.lblRev_Pasaporte.Visible = false;
          // 
          // groupBox9
          // 
          this.groupBox9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.groupBox9.Controls.Add(this.ctlFecNacA);
          this.groupBox9.Controls.Add(this.ctlFecNacM);
          this.groupBox9.Controls.Add(this.ctlFechaNacD);
          this.groupBox9.Controls.Add(this.chkFecNac);
          this.groupBox9.Controls.Add(this.rdbAnverso);
          this.groupBox9.Controls.Add(this.rdbReverso);
          this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
          this.groupBox9.ForeColor = System.Drawing.SystemColors.WindowText;
          this.groupBox9.Location = new System.Drawing.Point(652, 70);
          this.groupBox9.Name = "groupBox9";
          this.groupBox9.Size = new System.Drawing.Size(95, 156);
          this.groupBox9.TabIndex = 89;
          this.groupBox9.TabStop = false;
          this.groupBox9.Text = " Vista : ";
          // 
          // ctlFecNacA
          // 
          this.ctlFecNacA.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
          this.ctlFecNacA.Location = new System.Drawing.Point(49, 125);
          this.ctlFecNacA.MaxLength = 4;
          this.ctlFecNacA.Name = "ctlFecNacA";
          this.ctlFecNacA.Size = new System.Drawing.Size(42, 20);
          this.ctlFecNacA.TabIndex = 66;
          this.ctlFecNacA.Tag = "  mystr += m_persona.IdPaisNacionalidad + m_persona.FechaNacimiento.ToString(\"yyMM" +
    "dd\");";
          this.ctlFecNacA.Visible = false;
          // 
          // ctlFecNacM
          // 
          this.ctlFecNacM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
          this.ctlFecNacM.Location = new System.Drawing.Point(26, 125);
          this.ctlFecNacM.MaxLength = 2;
          this.ctlFecNacM.Name = "ctlFecNacM";
          this.ctlFecNacM.Size = new System.Drawing.Size(21, 20);
          this.ctlFecNacM.TabIndex = 65;
          this.ctlFecNacM.Tag = "  mystr += m_persona.IdPaisNacionalidad + m_persona.FechaNacimiento.ToString(\"yyMM" +
    "dd\");";
          this.ctlFecNacM.Visible = false;
          // 
          // ctlFechaNacD
          // 
          this.ctlFechaNacD.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
          this.ctlFechaNacD.Location = new System.Drawing.Point(3, 125);
          this.ctlFechaNacD.MaxLength = 2;
          this.ctlFechaNacD.Name = "ctlFechaNacD";
          this.ctlFechaNacD.Size = new System.Drawing.Size(21, 20);
          this.ctlFechaNacD.TabIndex = 64;
          this.ctlFechaNacD.Tag = "  mystr += m_persona.IdPaisNacionalidad + m_persona.FechaNacimiento.ToString(\"yyMM" +
    "dd\");";
          this.ctlFechaNacD.Visible = false;
          // 
          // chkFecNac
          // 
          this.chkFecNac.AutoSize = true;
          this.chkFecNac.Location = new System.Drawing.Point(15, 94);
          this.chkFecNac.Name = "chkFecNac";
          this.chkFecNac.Size = new System.Drawing.Size(70, 17);
          this.chkFecNac.TabIndex = 63;
          this.chkFecNac.Text = "fec. Nac.";
          this.chkFecNac.UseVisualStyleBackColor = true;
          this.chkFecNac.Visible = false;
          this.chkFecNac.CheckedChanged += new System.EventHandler(this.chkFecNac_CheckedChanged);
          // 
          // rdbAnverso
          // 
          this.rdbAnverso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.rdbAnverso.AutoSize = true;
          this.rdbAnverso.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
          this.rdbAnverso.Checked = true;
          this.rdbAnverso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rdbAnverso.ForeColor = System.Drawing.SystemColors.WindowText;
          this.rdbAnverso.Location = new System.Drawing.Point(23, 19);
          this.rdbAnverso.Name = "rdbAnverso";
          this.rdbAnverso.Size = new System.Drawing.Size(50, 30);
          this.rdbAnverso.TabIndex = 57;
          this.rdbAnverso.TabStop = true;
          this.rdbAnverso.Text = "Anverso";
          this.rdbAnverso.UseVisualStyleBackColor = true;
          this.rdbAnverso.Click += new System.EventHandler(this.rdbAnverso_Click);
          // 
          // rdbReverso
          // 
          this.rdbReverso.AutoSize = true;
          this.rdbReverso.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
          this.rdbReverso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rdbReverso.ForeColor = System.Drawing.SystemColors.WindowText;
          this.rdbReverso.Location = new System.Drawing.Point(23, 58);
          this.rdbReverso.Name = "rdbReverso";
          this.rdbReverso.Size = new System.Drawing.Size(51, 30);
          this.rdbReverso.TabIndex = 56;
          this.rdbReverso.Text = "Reverso";
          this.rdbReverso.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.rdbReverso.UseVisualStyleBackColor = true;
          this.rdbReverso.Click += new System.EventHandler(this.rdbReverso_Click);
          // 
          // lblRev_FExped
          // 
          this.lblRev_FExped.AutoSize = true;
          this.lblRev_FExped.BackColor = System.Drawing.Color.AliceBlue;
          this.lblRev_FExped.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
          this.lblRev_FExped.Location = new System.Drawing.Point(499, 153);
          this.lblRev_FExped.Name = "lblRev_FExped";
          this.lblRev_FExped.Size = new System.Drawing.Size(88, 12);
          this.lblRev_FExped.TabIndex = 92;
          this.lblRev_FExped.Text = "Fec. Caducidad:";
          this.lblRev_FExped.Visible = false;
          // 
          // lblRev_Cabello
          // 
          this.lblRev_Cabello.AutoSize = true;
          this.lblRev_Cabello.BackColor = System.Drawing.Color.AliceBlue;
          this.lblRev_Cabello.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblRev_Cabello.Location = new System.Drawing.Point(499, 131);
          this.lblRev_Cabello.Name = "lblRev_Cabello";
          this.lblRev_Cabello.Size = new System.Drawing.Size(75, 12);
          this.lblRev_Cabello.TabIndex = 91;
          this.lblRev_Cabello.Text = "Fec. Emisión:";
          this.lblRev_Cabello.Visible = false;
          // 
          // lblRev_Ojos
          // 
          this.lblRev_Ojos.AutoSize = true;
          this.lblRev_Ojos.BackColor = System.Drawing.Color.AliceBlue;
          this.lblRev_Ojos.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
          this.lblRev_Ojos.Location = new System.Drawing.Point(410, 15);
          this.lblRev_Ojos.Name = "lblRev_Ojos";
          this.lblRev_Ojos.Size = new System.Drawing.Size(85, 13);
          this.lblRev_Ojos.TabIndex = 90;
          this.lblRev_Ojos.Text = "Fec. Inscripción :";
          this.lblRev_Ojos.Visible = false;
          // 
          // groupBox4
          // 
          this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                      | System.Windows.Forms.AnchorStyles.Left)));
          this.groupBox4.Controls.Add(this.cmdRegistraFicha);
          this.groupBox4.Controls.Add(this.grdFicha);
          this.groupBox4.Controls.Add(this.lblCantFicha);
          this.groupBox4.Controls.Add(this.cmdPreviewFicha);
          this.groupBox4.Controls.Add(this.cmdRemoveFicha);
          this.groupBox4.Controls.Add(this.cmdPrintFicha);
          this.groupBox4.Controls.Add(this.label20);
          this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.groupBox4.ForeColor = System.Drawing.SystemColors.WindowText;
          this.groupBox4.Location = new System.Drawing.Point(3, 289);
          this.groupBox4.Name = "groupBox4";
          this.groupBox4.Size = new System.Drawing.Size(354, 191);
          this.groupBox4.TabIndex = 79;
          this.groupBox4.TabStop = false;
          this.groupBox4.Text = " Cola de Fichas de Inscripción: ";
          // 
          // cmdRegistraFicha
          // 
          this.cmdRegistraFicha.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
          this.cmdRegistraFicha.BackColor = System.Drawing.SystemColors.Control;
          this.cmdRegistraFicha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
          this.cmdRegistraFicha.ForeColor = System.Drawing.SystemColors.WindowText;
          this.cmdRegistraFicha.Location = new System.Drawing.Point(202, 157);
          this.cmdRegistraFicha.Name = "cmdRegistraFicha";
          this.cmdRegistraFicha.Size = new System.Drawing.Size(70, 25);
          this.cmdRegistraFicha.TabIndex = 79;
          this.cmdRegistraFicha.Text = "Registrar";
          this.toolTip.SetToolTip(this.cmdRegistraFicha, "Registrar nuevas fichas");
          this.cmdRegistraFicha.UseVisualStyleBackColor = false;
          this.cmdRegistraFicha.Click += new System.EventHandler(this.cmdRegistraFicha_Click);
          // 
          // grdFicha
          // 
          this.grdFicha.AllowUserToAddRows = false;
          this.grdFicha.AllowUserToDeleteRows = false;
          this.grdFicha.AllowUserToOrderColumns = true;
          this.grdFicha.AllowUserToResizeRows = false;
          this.grdFicha.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                      | System.Windows.Forms.AnchorStyles.Left)));
          this.grdFicha.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
          this.grdFicha.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
          this.grdFicha.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sNumeroTramiteFicha,
            this.Column1});
          this.grdFicha.ContextMenuStrip = this.mnuFicha;
          this.grdFicha.Location = new System.Drawing.Point(6, 18);
          this.grdFicha.Name = "grdFicha";
          this.grdFicha.ReadOnly = true;
          this.grdFicha.RowHeadersVisible = false;
          this.grdFicha.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Desktop;
          this.grdFicha.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
          this.grdFicha.Size = new System.Drawing.Size(335, 133);
          this.grdFicha.TabIndex = 78;
          this.toolTip.SetToolTip(this.grdFicha, "Lista de registros a imprimir");
          this.grdFicha.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdFicha_MouseDown);
          // 
          // sNumeroTramiteFicha
          // 
          this.sNumeroTramiteFicha.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
          dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
          dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
          this.sNumeroTramiteFicha.DefaultCellStyle = dataGridViewCellStyle1;
          this.sNumeroTramiteFicha.HeaderText = "Nº Exped.";
          this.sNumeroTramiteFicha.MinimumWidth = 80;
          this.sNumeroTramiteFicha.Name = "sNumeroTramiteFicha";
          this.sNumeroTramiteFicha.ReadOnly = true;
          this.sNumeroTramiteFicha.Width = 80;
          // 
          // Column1
          // 
          this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
          this.Column1.HeaderText = "Tipo de Trámite";
          this.Column1.MinimumWidth = 110;
          this.Column1.Name = "Column1";
          this.Column1.ReadOnly = true;
          this.Column1.Width = 110;
          // 
          // mnuFicha
          // 
          this.mnuFicha.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quitarToolStripMenuItem,
            this.quitarTodosToolStripMenuItem,
            this.toolStripSeparator1,
            this.marcarToolStripMenuItem,
            this.desmarcarTodosToolStripMenuItem,
            this.toolStripSeparator2});
          this.mnuFicha.Name = "mnuFicha";
          this.mnuFicha.Size = new System.Drawing.Size(164, 104);
          // 
          // quitarToolStripMenuItem
          // 
          this.quitarToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Delete_16x;
          this.quitarToolStripMenuItem.Name = "quitarToolStripMenuItem";
          this.quitarToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
          this.quitarToolStripMenuItem.Text = "Quitar";
          this.quitarToolStripMenuItem.Click += new System.EventHandler(this.quitarToolStripMenuItem_Click);
          // 
          // quitarTodosToolStripMenuItem
          // 
          this.quitarTodosToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_quita;
          this.quitarTodosToolStripMenuItem.Name = "quitarTodosToolStripMenuItem";
          this.quitarTodosToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
          this.quitarTodosToolStripMenuItem.Text = "Quitar todos";
          this.quitarTodosToolStripMenuItem.Click += new System.EventHandler(this.quitarTodosToolStripMenuItem_Click);
          // 
          // toolStripSeparator1
          // 
          this.toolStripSeparator1.Name = "toolStripSeparator1";
          this.toolStripSeparator1.Size = new System.Drawing.Size(160, 6);
          // 
          // marcarToolStripMenuItem
          // 
          this.marcarToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.OKShield;
          this.marcarToolStripMenuItem.Name = "marcarToolStripMenuItem";
          this.marcarToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
          this.marcarToolStripMenuItem.Text = "Marcar todos";
          this.marcarToolStripMenuItem.Click += new System.EventHandler(this.marcarToolStripMenuItem_Click);
          // 
          // desmarcarTodosToolStripMenuItem
          // 
          this.desmarcarTodosToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.security;
          this.desmarcarTodosToolStripMenuItem.Name = "desmarcarTodosToolStripMenuItem";
          this.desmarcarTodosToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
          this.desmarcarTodosToolStripMenuItem.Text = "Desmarcar todos";
          this.desmarcarTodosToolStripMenuItem.Click += new System.EventHandler(this.desmarcarTodosToolStripMenuItem_Click);
          // 
          // toolStripSeparator2
          // 
          this.toolStripSeparator2.Name = "toolStripSeparator2";
          this.toolStripSeparator2.Size = new System.Drawing.Size(160, 6);
          // 
          // lblCantFicha
          // 
          this.lblCantFicha.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
          this.lblCantFicha.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.lblCantFicha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblCantFicha.ForeColor = System.Drawing.Color.Maroon;
          this.lblCantFicha.Location = new System.Drawing.Point(46, 161);
          this.lblCantFicha.Name = "lblCantFicha";
          this.lblCantFicha.Size = new System.Drawing.Size(32, 18);
          this.lblCantFicha.TabIndex = 64;
          this.lblCantFicha.Text = "0";
          this.lblCantFicha.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          // 
          // cmdPreviewFicha
          // 
          this.cmdPreviewFicha.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
          this.cmdPreviewFicha.BackColor = System.Drawing.SystemColors.Control;
          this.cmdPreviewFicha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
          this.cmdPreviewFicha.ForeColor = System.Drawing.SystemColors.WindowText;
          this.cmdPreviewFicha.Location = new System.Drawing.Point(137, 157);
          this.cmdPreviewFicha.Name = "cmdPreviewFicha";
          this.cmdPreviewFicha.Size = new System.Drawing.Size(59, 25);
          this.cmdPreviewFicha.TabIndex = 75;
          this.cmdPreviewFicha.Text = "Previa...";
          this.toolTip.SetToolTip(this.cmdPreviewFicha, "Vista previa de la impresión");
          this.cmdPreviewFicha.UseVisualStyleBackColor = false;
          this.cmdPreviewFicha.Click += new System.EventHandler(this.cmdPreviewFicha_Click);
          // 
          // cmdRemoveFicha
          // 
          this.cmdRemoveFicha.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
          this.cmdRemoveFicha.BackColor = System.Drawing.SystemColors.Control;
          this.cmdRemoveFicha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
          this.cmdRemoveFicha.ForeColor = System.Drawing.SystemColors.WindowText;
          this.cmdRemoveFicha.Location = new System.Drawing.Point(82, 157);
          this.cmdRemoveFicha.Name = "cmdRemoveFicha";
          this.cmdRemoveFicha.Size = new System.Drawing.Size(52, 25);
          this.cmdRemoveFicha.TabIndex = 74;
          this.cmdRemoveFicha.Text = "Retirar";
          this.toolTip.SetToolTip(this.cmdRemoveFicha, "Quitar el registro de la cola");
          this.cmdRemoveFicha.UseVisualStyleBackColor = false;
          this.cmdRemoveFicha.Click += new System.EventHandler(this.cmdRemoveFicha_Click);
          // 
          // cmdPrintFicha
          // 
          this.cmdPrintFicha.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
          this.cmdPrintFicha.BackColor = System.Drawing.SystemColors.Control;
          this.cmdPrintFicha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
          this.cmdPrintFicha.ForeColor = System.Drawing.SystemColors.WindowText;
          this.cmdPrintFicha.Location = new System.Drawing.Point(279, 155);
          this.cmdPrintFicha.Name = "cmdPrintFicha";
          this.cmdPrintFicha.Size = new System.Drawing.Size(70, 25);
          this.cmdPrintFicha.TabIndex = 76;
          this.cmdPrintFicha.Text = "Imprimir";
          this.toolTip.SetToolTip(this.cmdPrintFicha, "Imprimir los registros seleccionados");
          this.cmdPrintFicha.UseVisualStyleBackColor = false;
          this.cmdPrintFicha.Visible = false;
          this.cmdPrintFicha.Click += new System.EventHandler(this.cmdPrintFicha_Click);
          // 
          // label20
          // 
          this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
          this.label20.AutoSize = true;
          this.label20.Location = new System.Drawing.Point(1, 164);
          this.label20.Name = "label20";
          this.label20.Size = new System.Drawing.Size(49, 13);
          this.label20.TabIndex = 60;
          this.label20.Text = "En cola :";
          // 
          // lblCodigoCalMig
          // 
          this.lblCodigoCalMig.AutoSize = true;
          this.lblCodigoCalMig.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
          this.lblCodigoCalMig.ForeColor = System.Drawing.Color.Red;
          this.lblCodigoCalMig.Location = new System.Drawing.Point(619, 56);
          this.lblCodigoCalMig.Name = "lblCodigoCalMig";
          this.lblCodigoCalMig.Size = new System.Drawing.Size(17, 11);
          this.lblCodigoCalMig.TabIndex = 78;
          this.lblCodigoCalMig.Text = "XX";
          this.lblCodigoCalMig.Visible = false;
          // 
          // picHuella
          // 
          this.picHuella.Location = new System.Drawing.Point(533, 26);
          this.picHuella.Name = "picHuella";
          this.picHuella.Size = new System.Drawing.Size(71, 83);
          this.picHuella.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
          this.picHuella.TabIndex = 76;
          this.picHuella.TabStop = false;
          this.picHuella.Visible = false;
          // 
          // picRostro
          // 
          this.picRostro.Location = new System.Drawing.Point(265, 82);
          this.picRostro.Name = "picRostro";
          this.picRostro.Size = new System.Drawing.Size(93, 104);
          this.picRostro.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
          this.picRostro.TabIndex = 75;
          this.picRostro.TabStop = false;
          // 
          // picFirma
          // 
          this.picFirma.Location = new System.Drawing.Point(264, 188);
          this.picFirma.Name = "picFirma";
          this.picFirma.Size = new System.Drawing.Size(94, 31);
          this.picFirma.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
          this.picFirma.TabIndex = 74;
          this.picFirma.TabStop = false;
          // 
          // lblFechaN
          // 
          this.lblFechaN.AutoSize = true;
          this.lblFechaN.BackColor = System.Drawing.Color.AliceBlue;
          this.lblFechaN.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
          this.lblFechaN.ForeColor = System.Drawing.SystemColors.WindowText;
          this.lblFechaN.Location = new System.Drawing.Point(366, 150);
          this.lblFechaN.Name = "lblFechaN";
          this.lblFechaN.Size = new System.Drawing.Size(61, 12);
          this.lblFechaN.TabIndex = 71;
          this.lblFechaN.Text = "99/99/9999";
          // 
          // lblEstadoC
          // 
          this.lblEstadoC.AutoSize = true;
          this.lblEstadoC.BackColor = System.Drawing.Color.AliceBlue;
          this.lblEstadoC.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
          this.lblEstadoC.ForeColor = System.Drawing.SystemColors.WindowText;
          this.lblEstadoC.Location = new System.Drawing.Point(499, 177);
          this.lblEstadoC.Name = "lblEstadoC";
          this.lblEstadoC.Size = new System.Drawing.Size(64, 12);
          this.lblEstadoC.TabIndex = 70;
          this.lblEstadoC.Text = "Estado Cvil";
          // 
          // lblSexo
          // 
          this.lblSexo.AutoSize = true;
          this.lblSexo.BackColor = System.Drawing.Color.AliceBlue;
          this.lblSexo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
          this.lblSexo.ForeColor = System.Drawing.SystemColors.WindowText;
          this.lblSexo.Location = new System.Drawing.Point(366, 173);
          this.lblSexo.Name = "lblSexo";
          this.lblSexo.Size = new System.Drawing.Size(30, 12);
          this.lblSexo.TabIndex = 69;
          this.lblSexo.Text = "Sexo";
          // 
          // lblNacionalidad
          // 
          this.lblNacionalidad.AutoSize = true;
          this.lblNacionalidad.BackColor = System.Drawing.Color.AliceBlue;
          this.lblNacionalidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold);
          this.lblNacionalidad.ForeColor = System.Drawing.SystemColors.WindowText;
          this.lblNacionalidad.Location = new System.Drawing.Point(366, 126);
          this.lblNacionalidad.Name = "lblNacionalidad";
          this.lblNacionalidad.Size = new System.Drawing.Size(91, 12);
          this.lblNacionalidad.TabIndex = 67;
          this.lblNacionalidad.Text = "NACIONALIDAD";
          // 
          // groupBox1
          // 
          this.groupBox1.Controls.Add(this.ctlNroTramite);
          this.groupBox1.Controls.Add(this.cmdExpediente);
          this.groupBox1.Controls.Add(this.lblFechaTram);
          this.groupBox1.Controls.Add(this.groupBox6);
          this.groupBox1.Controls.Add(this.label9);
          this.groupBox1.Controls.Add(this.lblEstadoTram);
          this.groupBox1.Controls.Add(this.label14);
          this.groupBox1.Location = new System.Drawing.Point(3, 5);
          this.groupBox1.Name = "groupBox1";
          this.groupBox1.Size = new System.Drawing.Size(226, 224);
          this.groupBox1.TabIndex = 55;
          this.groupBox1.TabStop = false;
          // 
          // ctlNroTramite
          // 
          this.ctlNroTramite.BackColorFocus = System.Drawing.Color.Empty;
          this.ctlNroTramite.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
          this.ctlNroTramite.Comment = "";
          this.ctlNroTramite.DisabledBackColor = System.Drawing.Color.Empty;
          this.ctlNroTramite.DisabledForeColor = System.Drawing.Color.Empty;
          this.ctlNroTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.ctlNroTramite.ForeColor = System.Drawing.Color.DimGray;
          this.ctlNroTramite.Location = new System.Drawing.Point(106, 13);
          this.ctlNroTramite.MaxLength = 11;
          this.ctlNroTramite.Name = "ctlNroTramite";
          this.ctlNroTramite.ProcesarTeclaEnter = true;
          this.ctlNroTramite.Size = new System.Drawing.Size(108, 20);
          this.ctlNroTramite.TabIndex = 2;
          this.ctlNroTramite.Validated += new System.EventHandler(this.ctlNroTramite_Validated);
          // 
          // cmdExpediente
          // 
          this.cmdExpediente.BackColor = System.Drawing.SystemColors.Control;
          this.cmdExpediente.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
          this.cmdExpediente.ForeColor = System.Drawing.SystemColors.WindowText;
          this.cmdExpediente.Location = new System.Drawing.Point(8, 9);
          this.cmdExpediente.Name = "cmdExpediente";
          this.cmdExpediente.Size = new System.Drawing.Size(95, 25);
          this.cmdExpediente.TabIndex = 64;
          this.cmdExpediente.Text = "Expediente:";
          this.cmdExpediente.UseVisualStyleBackColor = false;
          this.cmdExpediente.Click += new System.EventHandler(this.cmdExpediente_Click);
          // 
          // lblFechaTram
          // 
          this.lblFechaTram.BackColor = System.Drawing.SystemColors.Window;
          this.lblFechaTram.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.lblFechaTram.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblFechaTram.ForeColor = System.Drawing.Color.DimGray;
          this.lblFechaTram.Location = new System.Drawing.Point(53, 75);
          this.lblFechaTram.Name = "lblFechaTram";
          this.lblFechaTram.Size = new System.Drawing.Size(161, 17);
          this.lblFechaTram.TabIndex = 63;
          // 
          // groupBox6
          // 
          this.groupBox6.Controls.Add(this.ctlFechaIng);
          this.groupBox6.Controls.Add(this.chkFechIng);
          this.groupBox6.Controls.Add(this.cmdLimpiar);
          this.groupBox6.Controls.Add(this.chkCE_Cola);
          this.groupBox6.Controls.Add(this.chkFicha_Cola);
          this.groupBox6.Controls.Add(this.cmdEnviarCola);
          this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.groupBox6.ForeColor = System.Drawing.SystemColors.WindowText;
          this.groupBox6.Location = new System.Drawing.Point(4, 104);
          this.groupBox6.Name = "groupBox6";
          this.groupBox6.Size = new System.Drawing.Size(217, 110);
          this.groupBox6.TabIndex = 62;
          this.groupBox6.TabStop = false;
          this.groupBox6.Text = "Cola de Impresión";
          // 
          // ctlFechaIng
          // 
          this.ctlFechaIng.BackColor = System.Drawing.Color.WhiteSmoke;
          this.ctlFechaIng.BackColorFocus = System.Drawing.Color.Empty;
          this.ctlFechaIng.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.ctlFechaIng.ForeColor = System.Drawing.Color.DimGray;
          this.ctlFechaIng.Location = new System.Drawing.Point(61, 78);
          this.ctlFechaIng.Mask = "00/00/0000";
          this.ctlFechaIng.Name = "ctlFechaIng";
          this.ctlFechaIng.Size = new System.Drawing.Size(88, 24);
          this.ctlFechaIng.TabIndex = 63;
          this.ctlFechaIng.ValidatingType = typeof(System.DateTime);
          this.ctlFechaIng.Visible = false;
          // 
          // chkFechIng
          // 
          this.chkFechIng.AutoSize = true;
          this.chkFechIng.Location = new System.Drawing.Point(151, 83);
          this.chkFechIng.Name = "chkFechIng";
          this.chkFechIng.Size = new System.Drawing.Size(65, 17);
          this.chkFechIng.TabIndex = 62;
          this.chkFechIng.Text = "fec. Ing.";
          this.chkFechIng.UseVisualStyleBackColor = true;
          this.chkFechIng.CheckedChanged += new System.EventHandler(this.chkFechIng_CheckedChanged);
          // 
          // cmdLimpiar
          // 
          this.cmdLimpiar.BackColor = System.Drawing.SystemColors.Control;
          this.cmdLimpiar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
          this.cmdLimpiar.ForeColor = System.Drawing.SystemColors.WindowText;
          this.cmdLimpiar.Location = new System.Drawing.Point(4, 78);
          this.cmdLimpiar.Name = "cmdLimpiar";
          this.cmdLimpiar.Size = new System.Drawing.Size(57, 25);
          this.cmdLimpiar.TabIndex = 61;
          this.cmdLimpiar.Text = "Limpiar";
          this.cmdLimpiar.UseVisualStyleBackColor = false;
          this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
          // 
          // chkCE_Cola
          // 
          this.chkCE_Cola.AutoSize = true;
          this.chkCE_Cola.Checked = true;
          this.chkCE_Cola.CheckState = System.Windows.Forms.CheckState.Checked;
          this.chkCE_Cola.Location = new System.Drawing.Point(12, 19);
          this.chkCE_Cola.Name = "chkCE_Cola";
          this.chkCE_Cola.Size = new System.Drawing.Size(46, 17);
          this.chkCE_Cola.TabIndex = 1;
          this.chkCE_Cola.Text = "C.E.";
          this.chkCE_Cola.UseVisualStyleBackColor = true;
          // 
          // chkFicha_Cola
          // 
          this.chkFicha_Cola.AutoSize = true;
          this.chkFicha_Cola.Checked = true;
          this.chkFicha_Cola.CheckState = System.Windows.Forms.CheckState.Checked;
          this.chkFicha_Cola.Location = new System.Drawing.Point(110, 18);
          this.chkFicha_Cola.Name = "chkFicha_Cola";
          this.chkFicha_Cola.Size = new System.Drawing.Size(65, 17);
          this.chkFicha_Cola.TabIndex = 0;
          this.chkFicha_Cola.Text = "Ficha E.";
          this.chkFicha_Cola.UseVisualStyleBackColor = true;
          // 
          // cmdEnviarCola
          // 
          this.cmdEnviarCola.BackColor = System.Drawing.SystemColors.Control;
          this.cmdEnviarCola.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
          this.cmdEnviarCola.ForeColor = System.Drawing.SystemColors.WindowText;
          this.cmdEnviarCola.Location = new System.Drawing.Point(12, 44);
          this.cmdEnviarCola.Name = "cmdEnviarCola";
          this.cmdEnviarCola.Size = new System.Drawing.Size(176, 25);
          this.cmdEnviarCola.TabIndex = 60;
          this.cmdEnviarCola.Text = "Enviar a Cola";
          this.cmdEnviarCola.UseVisualStyleBackColor = false;
          this.cmdEnviarCola.Click += new System.EventHandler(this.cmdEnviarCola_Click);
          // 
          // label9
          // 
          this.label9.AutoSize = true;
          this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label9.Location = new System.Drawing.Point(9, 77);
          this.label9.Name = "label9";
          this.label9.Size = new System.Drawing.Size(43, 13);
          this.label9.TabIndex = 56;
          this.label9.Text = "Fecha :";
          // 
          // lblEstadoTram
          // 
          this.lblEstadoTram.BackColor = System.Drawing.SystemColors.Window;
          this.lblEstadoTram.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.lblEstadoTram.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblEstadoTram.ForeColor = System.Drawing.Color.DimGray;
          this.lblEstadoTram.Location = new System.Drawing.Point(53, 45);
          this.lblEstadoTram.Name = "lblEstadoTram";
          this.lblEstadoTram.Size = new System.Drawing.Size(161, 17);
          this.lblEstadoTram.TabIndex = 55;
          // 
          // label14
          // 
          this.label14.AutoSize = true;
          this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label14.Location = new System.Drawing.Point(9, 47);
          this.label14.Name = "label14";
          this.label14.Size = new System.Drawing.Size(43, 13);
          this.label14.TabIndex = 54;
          this.label14.Text = "Estado:";
          // 
          // groupBox2
          // 
          this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                      | System.Windows.Forms.AnchorStyles.Left)
                      | System.Windows.Forms.AnchorStyles.Right)));
          this.groupBox2.Controls.Add(this.lblCantCE);
          this.groupBox2.Controls.Add(this.grdColaCE);
          this.groupBox2.Controls.Add(this.cmdPreviewCE);
          this.groupBox2.Controls.Add(this.cmdRemoveCE);
          this.groupBox2.Controls.Add(this.cmdPrintCE);
          this.groupBox2.Controls.Add(this.label2);
          this.groupBox2.Controls.Add(this.lblOCRB2_);
          this.groupBox2.Controls.Add(this.lblOCRB1_);
          this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
          this.groupBox2.ForeColor = System.Drawing.SystemColors.WindowText;
          this.groupBox2.Location = new System.Drawing.Point(364, 290);
          this.groupBox2.Name = "groupBox2";
          this.groupBox2.Size = new System.Drawing.Size(388, 190);
          this.groupBox2.TabIndex = 62;
          this.groupBox2.TabStop = false;
          this.groupBox2.Text = " Cola de Carné de Extranjería: ";
          // 
          // lblCantCE
          // 
          this.lblCantCE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
          this.lblCantCE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.lblCantCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblCantCE.ForeColor = System.Drawing.Color.Maroon;
          this.lblCantCE.Location = new System.Drawing.Point(77, 161);
          this.lblCantCE.Name = "lblCantCE";
          this.lblCantCE.Size = new System.Drawing.Size(34, 18);
          this.lblCantCE.TabIndex = 64;
          this.lblCantCE.Text = "0";
          this.lblCantCE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          // 
          // grdColaCE
          // 
          this.grdColaCE.AllowUserToAddRows = false;
          this.grdColaCE.AllowUserToResizeRows = false;
          this.grdColaCE.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                      | System.Windows.Forms.AnchorStyles.Left)
                      | System.Windows.Forms.AnchorStyles.Right)));
          this.grdColaCE.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
          this.grdColaCE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
          this.grdColaCE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sNumeroTramiteImpresion,
            this.dataGridViewTextBoxColumn4,
            this.colIdPersona});
          this.grdColaCE.ContextMenuStrip = this.mnuFicha;
          this.grdColaCE.Location = new System.Drawing.Point(6, 18);
          this.grdColaCE.Name = "grdColaCE";
          this.grdColaCE.RowHeadersVisible = false;
          this.grdColaCE.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Desktop;
          this.grdColaCE.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
          this.grdColaCE.Size = new System.Drawing.Size(375, 132);
          this.grdColaCE.TabIndex = 78;
          this.toolTip.SetToolTip(this.grdColaCE, "Lista de registros a imprimir");
          this.grdColaCE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdColaCE_MouseDown);
          this.grdColaCE.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grdColaCE_MouseDoubleClick);
          // 
          // sNumeroTramiteImpresion
          // 
          this.sNumeroTramiteImpresion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
          this.sNumeroTramiteImpresion.HeaderText = "Nº Exped.";
          this.sNumeroTramiteImpresion.Name = "sNumeroTramiteImpresion";
          this.sNumeroTramiteImpresion.ReadOnly = true;
          this.sNumeroTramiteImpresion.Width = 80;
          // 
          // dataGridViewTextBoxColumn4
          // 
          this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
          dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
          this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle2;
          this.dataGridViewTextBoxColumn4.HeaderText = "Beneficiario";
          this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
          this.dataGridViewTextBoxColumn4.ReadOnly = true;
          this.dataGridViewTextBoxColumn4.Width = 87;
          // 
          // colIdPersona
          // 
          this.colIdPersona.HeaderText = "Column2";
          this.colIdPersona.Name = "colIdPersona";
          this.colIdPersona.ReadOnly = true;
          this.colIdPersona.Visible = false;
          // 
          // cmdPreviewCE
          // 
          this.cmdPreviewCE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
          this.cmdPreviewCE.BackColor = System.Drawing.SystemColors.Control;
          this.cmdPreviewCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
          this.cmdPreviewCE.ForeColor = System.Drawing.SystemColors.WindowText;
          this.cmdPreviewCE.Location = new System.Drawing.Point(197, 156);
          this.cmdPreviewCE.Name = "cmdPreviewCE";
          this.cmdPreviewCE.Size = new System.Drawing.Size(88, 25);
          this.cmdPreviewCE.TabIndex = 78;
          this.cmdPreviewCE.Text = "Previa...";
          this.toolTip.SetToolTip(this.cmdPreviewCE, "Vista previa de la impresión");
          this.cmdPreviewCE.UseVisualStyleBackColor = false;
          this.cmdPreviewCE.Click += new System.EventHandler(this.cmdPreviewCE_Click);
          // 
          // cmdRemoveCE
          // 
          this.cmdRemoveCE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
          this.cmdRemoveCE.BackColor = System.Drawing.SystemColors.Control;
          this.cmdRemoveCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
          this.cmdRemoveCE.ForeColor = System.Drawing.SystemColors.WindowText;
          this.cmdRemoveCE.Location = new System.Drawing.Point(123, 156);
          this.cmdRemoveCE.Name = "cmdRemoveCE";
          this.cmdRemoveCE.Size = new System.Drawing.Size(68, 25);
          this.cmdRemoveCE.TabIndex = 77;
          this.cmdRemoveCE.Text = "Retirar";
          this.toolTip.SetToolTip(this.cmdRemoveCE, "Quitar el registro de la cola");
          this.cmdRemoveCE.UseVisualStyleBackColor = false;
          this.cmdRemoveCE.Click += new System.EventHandler(this.cmdRemoveCE_Click);
          // 
          // cmdPrintCE
          // 
          this.cmdPrintCE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
          this.cmdPrintCE.BackColor = System.Drawing.SystemColors.Control;
          this.cmdPrintCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
          this.cmdPrintCE.ForeColor = System.Drawing.SystemColors.WindowText;
          this.cmdPrintCE.Location = new System.Drawing.Point(292, 156);
          this.cmdPrintCE.Name = "cmdPrintCE";
          this.cmdPrintCE.Size = new System.Drawing.Size(85, 25);
          this.cmdPrintCE.TabIndex = 79;
          this.cmdPrintCE.Text = "Imprimir";
          this.toolTip.SetToolTip(this.cmdPrintCE, "Imprimir los registros seleccionados");
          this.cmdPrintCE.UseVisualStyleBackColor = false;
          this.cmdPrintCE.Click += new System.EventHandler(this.cmdPrintCE_Click);
          // 
          // label2
          // 
          this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
          this.label2.AutoSize = true;
          this.label2.Location = new System.Drawing.Point(0, 164);
          this.label2.Name = "label2";
          this.label2.Size = new System.Drawing.Size(75, 13);
          this.label2.TabIndex = 60;
          this.label2.Text = "C.E.  en Cola :";
          // 
          // lblOCRB2_
          // 
          this.lblOCRB2_.BackColor = System.Drawing.Color.Transparent;
          this.lblOCRB2_.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
          this.lblOCRB2_.Location = new System.Drawing.Point(3, 93);
          this.lblOCRB2_.Name = "lblOCRB2_";
          this.lblOCRB2_.Size = new System.Drawing.Size(366, 18);
          this.lblOCRB2_.TabIndex = 94;
          this.lblOCRB2_.Text = ".";
          this.lblOCRB2_.Visible = false;
          // 
          // lblOCRB1_
          // 
          this.lblOCRB1_.BackColor = System.Drawing.Color.Transparent;
          this.lblOCRB1_.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
          this.lblOCRB1_.Location = new System.Drawing.Point(2, 108);
          this.lblOCRB1_.Name = "lblOCRB1_";
          this.lblOCRB1_.Size = new System.Drawing.Size(367, 14);
          this.lblOCRB1_.TabIndex = 95;
          this.lblOCRB1_.Text = ".";
          this.lblOCRB1_.Visible = false;
          // 
          // groupBox3
          // 
          this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.groupBox3.Controls.Add(this.cmdCerrar);
          this.groupBox3.Controls.Add(this.cmdMovMig);
          this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
          this.groupBox3.ForeColor = System.Drawing.SystemColors.WindowText;
          this.groupBox3.Location = new System.Drawing.Point(647, 0);
          this.groupBox3.Name = "groupBox3";
          this.groupBox3.Size = new System.Drawing.Size(105, 232);
          this.groupBox3.TabIndex = 99;
          this.groupBox3.TabStop = false;
          // 
          // cmdCerrar
          // 
          this.cmdCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.cmdCerrar.BackColor = System.Drawing.SystemColors.Control;
          this.cmdCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.cmdCerrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
          this.cmdCerrar.ForeColor = System.Drawing.SystemColors.WindowText;
          this.cmdCerrar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.salir;
          this.cmdCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
          this.cmdCerrar.Location = new System.Drawing.Point(4, 12);
          this.cmdCerrar.Name = "cmdCerrar";
          this.cmdCerrar.Size = new System.Drawing.Size(97, 26);
          this.cmdCerrar.TabIndex = 79;
          this.cmdCerrar.Text = "Salir";
          this.cmdCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          this.toolTip.SetToolTip(this.cmdCerrar, "Salir de la pantalla actual");
          this.cmdCerrar.UseVisualStyleBackColor = false;
          this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
          // 
          // cmdMovMig
          // 
          this.cmdMovMig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.cmdMovMig.BackColor = System.Drawing.SystemColors.Control;
          this.cmdMovMig.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.cmdMovMig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
          this.cmdMovMig.ForeColor = System.Drawing.SystemColors.WindowText;
          this.cmdMovMig.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.INFO;
          this.cmdMovMig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
          this.cmdMovMig.Location = new System.Drawing.Point(4, 41);
          this.cmdMovMig.Name = "cmdMovMig";
          this.cmdMovMig.Size = new System.Drawing.Size(97, 26);
          this.cmdMovMig.TabIndex = 96;
          this.cmdMovMig.Text = "Mov. Mig.";
          this.cmdMovMig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          this.toolTip.SetToolTip(this.cmdMovMig, "Mostrar los movimientos Migratorios de la persona");
          this.cmdMovMig.UseVisualStyleBackColor = false;
          this.cmdMovMig.Click += new System.EventHandler(this.cmdMovMig_Click);
          // 
          // picReverso
          // 
          this.picReverso.Image = ((System.Drawing.Image)(resources.GetObject("picReverso.Image")));
          this.picReverso.Location = new System.Drawing.Point(242, 7);
          this.picReverso.Name = "picReverso";
          this.picReverso.Size = new System.Drawing.Size(402, 224);
          this.picReverso.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
          this.picReverso.TabIndex = 58;
          this.picReverso.TabStop = false;
          this.picReverso.Visible = false;
          // 
          // picAnverso
          // 
          this.picAnverso.Image = ((System.Drawing.Image)(resources.GetObject("picAnverso.Image")));
          this.picAnverso.Location = new System.Drawing.Point(242, 7);
          this.picAnverso.Name = "picAnverso";
          this.picAnverso.Size = new System.Drawing.Size(402, 224);
          this.picAnverso.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
          this.picAnverso.TabIndex = 54;
          this.picAnverso.TabStop = false;
          // 
          // FrmImpresionCE
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.BackColor = System.Drawing.SystemColors.Desktop;
          this.CancelButton = this.cmdCerrar;
          this.ClientSize = new System.Drawing.Size(756, 495);
          this.Controls.Add(this.pnlMain);
          this.Name = "FrmImpresionCE";
          this.Text = "Impresión de Carné de Extranjería y Ficha de Inscripción";
          this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
          this.Load += new System.EventHandler(this.FrmImpresionCE_Load);
          this.pnlMain.ResumeLayout(false);
          this.pnlMain.PerformLayout();
          this.groupBox5.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.pbxRev_codigoQR)).EndInit();
          this.groupBox9.ResumeLayout(false);
          this.groupBox9.PerformLayout();
          this.groupBox4.ResumeLayout(false);
          this.groupBox4.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.grdFicha)).EndInit();
          this.mnuFicha.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.picHuella)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.picRostro)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.picFirma)).EndInit();
          this.groupBox1.ResumeLayout(false);
          this.groupBox1.PerformLayout();
          this.groupBox6.ResumeLayout(false);
          this.groupBox6.PerformLayout();
          this.groupBox2.ResumeLayout(false);
          this.groupBox2.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.grdColaCE)).EndInit();
          this.groupBox3.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.picReverso)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.picAnverso)).EndInit();
          this.ResumeLayout(false);

      }

      #endregion

    }
}
