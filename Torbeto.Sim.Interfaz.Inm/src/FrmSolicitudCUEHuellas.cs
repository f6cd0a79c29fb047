/*
 * Declares the controls of a fixed-size window (min and max both 999x904, no maximize box) that
 * sets two people's biometric records side by side: the principal person in the upper group and a
 * matched person in the lower one. Each group has a face image, ten fingerprint images with a
 * finger code in Tag, a hidden black overlay label on the same spot as each image, a red outline
 * around each image and its caption, and a box of read-only personal data. Between the groups,
 * previous/next buttons and a read-only counter step through matches; their events, and the form's
 * Load event, are wired to handlers of this form.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;

namespace Torbeto.Sim.Interfaz.Inm
{
	public partial class FrmSolicitudCUEHuellas : Form
	{
		/// <summary>
		/// Designer layout; each finger has image, hidden overlay label and red outline shape.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lbl_Adm_Foto = new System.Windows.Forms.Label();
			this.lbl_Adm_QI_10 = new System.Windows.Forms.Label();
			this.lbl_Adm_AI_9 = new System.Windows.Forms.Label();
			this.lbl_Adm_MI_8 = new System.Windows.Forms.Label();
			this.lbl_Adm_II_7 = new System.Windows.Forms.Label();
			this.lbl_Adm_PI_6 = new System.Windows.Forms.Label();
			this.lbl_Adm_QD_5 = new System.Windows.Forms.Label();
			this.lbl_Adm_AD_4 = new System.Windows.Forms.Label();
			this.lbl_Adm_MD_3 = new System.Windows.Forms.Label();
			this.lbl_Adm_ID_2 = new System.Windows.Forms.Label();
			this.lbl_Adm_PD_1 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.lblNacionalidadAdm = new System.Windows.Forms.Label();
			this.lblsGeneroAdm = new System.Windows.Forms.Label();
			this.lbldFechaNacimientoAdm = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblsSegundoApellidoAdm = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblCalMig = new System.Windows.Forms.Label();
			this.lblsPrimerApellidoAdm = new System.Windows.Forms.Label();
			this.lblNombreAdm = new System.Windows.Forms.Label();
			this.lblLugarNacimiento = new System.Windows.Forms.Label();
			this.lblnIdDocumentoAdm = new System.Windows.Forms.Label();
			this.lblsNumDocumentoAdm = new System.Windows.Forms.Label();
			this.lblSexo = new System.Windows.Forms.Label();
			this.lblFechaNacimiento = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			this.rshValPersona03_MD = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPersona04_AD = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPersona05_QD = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPersona07_II = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPersona08_MI = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPersona09_AI = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPersona_10_QI = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPersona06_PI = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPersona02_ID = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPersona01_PD = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lbl_Coi_Foto = new System.Windows.Forms.Label();
			this.lbl_Coi_ID_2 = new System.Windows.Forms.Label();
			this.lbl_Coi_QI_10 = new System.Windows.Forms.Label();
			this.lbl_Coi_AI_9 = new System.Windows.Forms.Label();
			this.lbl_Coi_MI_8 = new System.Windows.Forms.Label();
			this.lbl_Coi_II_7 = new System.Windows.Forms.Label();
			this.lbl_Coi_PI_6 = new System.Windows.Forms.Label();
			this.lbl_Coi_QD_5 = new System.Windows.Forms.Label();
			this.lbl_Coi_AD_4 = new System.Windows.Forms.Label();
			this.lbl_Coi_MD_3 = new System.Windows.Forms.Label();
			this.lbl_Coi_PD_1 = new System.Windows.Forms.Label();
			this.lblEsIgualHuellas_Coin = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.lblNacionalidad = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblsGenero = new System.Windows.Forms.Label();
			this.lbldFechaNacimiento = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lblsSegundoApellido = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.lblsPrimerApellido = new System.Windows.Forms.Label();
			this.lblNombre = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.lblnIdDocumento = new System.Windows.Forms.Label();
			this.lblsNumDocumento = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.shapeContainer2 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			this.rshValPerCoincidencia_10_QI = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPerCoincidencia09_AI = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPerCoincidencia08_MI = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPerCoincidencia07_II = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPerCoincidencia06_PI = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPerCoincidencia03_MD = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPerCoincidencia04_AD = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPerCoincidencia05_QD = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPerCoincidencia02_ID = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.rshValPerCoincidencia01_PD = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.btnAnterior = new System.Windows.Forms.Button();
			this.btnSiguiente = new System.Windows.Forms.Button();
			this.nudPosicion = new System.Windows.Forms.NumericUpDown();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblEsIgualHuellas_Adm = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.label5 = new System.Windows.Forms.Label();
			this.txtsNumSolicitud = new System.Windows.Forms.TextBox();
			this.ctlFoto = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picQI = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picPI = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picII = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picMI = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picAI = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picQD = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picAD = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picMD = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picID = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picPD = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.ctlFotoAdm = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picPDAdm = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picMDAdm = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picIDAdm = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picADAdm = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picQDAdm = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picPIAdm = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picIIAdm = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picMIAdm = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picAIAdm = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.picQIAdm = new Torbeto.Sim.Interfaz.Biometria.Rostro();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudPosicion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctlFoto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picQI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picPI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picII)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picMI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picQD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picMD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picPD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctlFotoAdm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picPDAdm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picMDAdm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picIDAdm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picADAdm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picQDAdm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picPIAdm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picIIAdm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picMIAdm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAIAdm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picQIAdm)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ctlFotoAdm);
			this.groupBox1.Controls.Add(this.lbl_Adm_Foto);
			this.groupBox1.Controls.Add(this.picPDAdm);
			this.groupBox1.Controls.Add(this.picMDAdm);
			this.groupBox1.Controls.Add(this.picIDAdm);
			this.groupBox1.Controls.Add(this.picADAdm);
			this.groupBox1.Controls.Add(this.picQDAdm);
			this.groupBox1.Controls.Add(this.picPIAdm);
			this.groupBox1.Controls.Add(this.picIIAdm);
			this.groupBox1.Controls.Add(this.picMIAdm);
			this.groupBox1.Controls.Add(this.picAIAdm);
			this.groupBox1.Controls.Add(this.picQIAdm);
			this.groupBox1.Controls.Add(this.lbl_Adm_QI_10);
			this.groupBox1.Controls.Add(this.lbl_Adm_AI_9);
			this.groupBox1.Controls.Add(this.lbl_Adm_MI_8);
			this.groupBox1.Controls.Add(this.lbl_Adm_II_7);
			this.groupBox1.Controls.Add(this.lbl_Adm_PI_6);
			this.groupBox1.Controls.Add(this.lbl_Adm_QD_5);
			this.groupBox1.Controls.Add(this.lbl_Adm_AD_4);
			this.groupBox1.Controls.Add(this.lbl_Adm_MD_3);
			this.groupBox1.Controls.Add(this.lbl_Adm_ID_2);
			this.groupBox1.Controls.Add(this.lbl_Adm_PD_1);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.label19);
			this.groupBox1.Controls.Add(this.label20);
			this.groupBox1.Controls.Add(this.shapeContainer1);
			this.groupBox1.Location = new System.Drawing.Point(12, 35);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(959, 389);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Datos Biometricos del Administrado Principal";
			// 
			// lbl_Adm_Foto
			// 
			this.lbl_Adm_Foto.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Adm_Foto.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Adm_Foto.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Adm_Foto.Location = new System.Drawing.Point(113, 19);
			this.lbl_Adm_Foto.Name = "lbl_Adm_Foto";
			this.lbl_Adm_Foto.Size = new System.Drawing.Size(178, 174);
			this.lbl_Adm_Foto.TabIndex = 167;
			this.lbl_Adm_Foto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Adm_Foto.Visible = false;
			// 
			// lbl_Adm_QI_10
			// 
			this.lbl_Adm_QI_10.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Adm_QI_10.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Adm_QI_10.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Adm_QI_10.Location = new System.Drawing.Point(822, 210);
			this.lbl_Adm_QI_10.Name = "lbl_Adm_QI_10";
			this.lbl_Adm_QI_10.Size = new System.Drawing.Size(103, 122);
			this.lbl_Adm_QI_10.TabIndex = 166;
			this.lbl_Adm_QI_10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Adm_QI_10.Visible = false;
			// 
			// lbl_Adm_AI_9
			// 
			this.lbl_Adm_AI_9.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Adm_AI_9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Adm_AI_9.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Adm_AI_9.Location = new System.Drawing.Point(716, 210);
			this.lbl_Adm_AI_9.Name = "lbl_Adm_AI_9";
			this.lbl_Adm_AI_9.Size = new System.Drawing.Size(103, 122);
			this.lbl_Adm_AI_9.TabIndex = 165;
			this.lbl_Adm_AI_9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Adm_AI_9.Visible = false;
			// 
			// lbl_Adm_MI_8
			// 
			this.lbl_Adm_MI_8.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Adm_MI_8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Adm_MI_8.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Adm_MI_8.Location = new System.Drawing.Point(610, 210);
			this.lbl_Adm_MI_8.Name = "lbl_Adm_MI_8";
			this.lbl_Adm_MI_8.Size = new System.Drawing.Size(103, 122);
			this.lbl_Adm_MI_8.TabIndex = 164;
			this.lbl_Adm_MI_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Adm_MI_8.Visible = false;
			// 
			// lbl_Adm_II_7
			// 
			this.lbl_Adm_II_7.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Adm_II_7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Adm_II_7.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Adm_II_7.Location = new System.Drawing.Point(504, 210);
			this.lbl_Adm_II_7.Name = "lbl_Adm_II_7";
			this.lbl_Adm_II_7.Size = new System.Drawing.Size(103, 122);
			this.lbl_Adm_II_7.TabIndex = 163;
			this.lbl_Adm_II_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Adm_II_7.Visible = false;
			// 
			// lbl_Adm_PI_6
			// 
			this.lbl_Adm_PI_6.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Adm_PI_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Adm_PI_6.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Adm_PI_6.Location = new System.Drawing.Point(398, 210);
			this.lbl_Adm_PI_6.Name = "lbl_Adm_PI_6";
			this.lbl_Adm_PI_6.Size = new System.Drawing.Size(103, 122);
			this.lbl_Adm_PI_6.TabIndex = 162;
			this.lbl_Adm_PI_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Adm_PI_6.Visible = false;
			// 
			// lbl_Adm_QD_5
			// 
			this.lbl_Adm_QD_5.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Adm_QD_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Adm_QD_5.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Adm_QD_5.Location = new System.Drawing.Point(822, 45);
			this.lbl_Adm_QD_5.Name = "lbl_Adm_QD_5";
			this.lbl_Adm_QD_5.Size = new System.Drawing.Size(103, 122);
			this.lbl_Adm_QD_5.TabIndex = 161;
			this.lbl_Adm_QD_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Adm_QD_5.Visible = false;
			// 
			// lbl_Adm_AD_4
			// 
			this.lbl_Adm_AD_4.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Adm_AD_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Adm_AD_4.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Adm_AD_4.Location = new System.Drawing.Point(716, 45);
			this.lbl_Adm_AD_4.Name = "lbl_Adm_AD_4";
			this.lbl_Adm_AD_4.Size = new System.Drawing.Size(103, 122);
			this.lbl_Adm_AD_4.TabIndex = 160;
			this.lbl_Adm_AD_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Adm_AD_4.Visible = false;
			// 
			// lbl_Adm_MD_3
			// 
			this.lbl_Adm_MD_3.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Adm_MD_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Adm_MD_3.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Adm_MD_3.Location = new System.Drawing.Point(610, 45);
			this.lbl_Adm_MD_3.Name = "lbl_Adm_MD_3";
			this.lbl_Adm_MD_3.Size = new System.Drawing.Size(103, 122);
			this.lbl_Adm_MD_3.TabIndex = 159;
			this.lbl_Adm_MD_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Adm_MD_3.Visible = false;
			// 
			// lbl_Adm_ID_2
			// 
			this.lbl_Adm_ID_2.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Adm_ID_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Adm_ID_2.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Adm_ID_2.Location = new System.Drawing.Point(504, 45);
			this.lbl_Adm_ID_2.Name = "lbl_Adm_ID_2";
			this.lbl_Adm_ID_2.Size = new System.Drawing.Size(103, 122);
			this.lbl_Adm_ID_2.TabIndex = 158;
			this.lbl_Adm_ID_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Adm_ID_2.Visible = false;
			// 
			// lbl_Adm_PD_1
			// 
			this.lbl_Adm_PD_1.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Adm_PD_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Adm_PD_1.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Adm_PD_1.Location = new System.Drawing.Point(398, 45);
			this.lbl_Adm_PD_1.Name = "lbl_Adm_PD_1";
			this.lbl_Adm_PD_1.Size = new System.Drawing.Size(103, 122);
			this.lbl_Adm_PD_1.TabIndex = 157;
			this.lbl_Adm_PD_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Adm_PD_1.Visible = false;
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.lblNacionalidadAdm);
			this.groupBox3.Controls.Add(this.lblsGeneroAdm);
			this.groupBox3.Controls.Add(this.lbldFechaNacimientoAdm);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.lblsSegundoApellidoAdm);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.lblCalMig);
			this.groupBox3.Controls.Add(this.lblsPrimerApellidoAdm);
			this.groupBox3.Controls.Add(this.lblNombreAdm);
			this.groupBox3.Controls.Add(this.lblLugarNacimiento);
			this.groupBox3.Controls.Add(this.lblnIdDocumentoAdm);
			this.groupBox3.Controls.Add(this.lblsNumDocumentoAdm);
			this.groupBox3.Controls.Add(this.lblSexo);
			this.groupBox3.Controls.Add(this.lblFechaNacimiento);
			this.groupBox3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.groupBox3.Location = new System.Drawing.Point(8, 195);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(384, 187);
			this.groupBox3.TabIndex = 144;
			this.groupBox3.TabStop = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(259, 162);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(69, 13);
			this.label8.TabIndex = 143;
			this.label8.Text = "Nacionalidad";
			// 
			// lblNacionalidadAdm
			// 
			this.lblNacionalidadAdm.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblNacionalidadAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNacionalidadAdm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNacionalidadAdm.ForeColor = System.Drawing.Color.DimGray;
			this.lblNacionalidadAdm.Location = new System.Drawing.Point(332, 159);
			this.lblNacionalidadAdm.Name = "lblNacionalidadAdm";
			this.lblNacionalidadAdm.Size = new System.Drawing.Size(42, 20);
			this.lblNacionalidadAdm.TabIndex = 143;
			this.lblNacionalidadAdm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblsGeneroAdm
			// 
			this.lblsGeneroAdm.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblsGeneroAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblsGeneroAdm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblsGeneroAdm.ForeColor = System.Drawing.Color.DimGray;
			this.lblsGeneroAdm.Location = new System.Drawing.Point(117, 159);
			this.lblsGeneroAdm.Name = "lblsGeneroAdm";
			this.lblsGeneroAdm.Size = new System.Drawing.Size(106, 20);
			this.lblsGeneroAdm.TabIndex = 140;
			this.lblsGeneroAdm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbldFechaNacimientoAdm
			// 
			this.lbldFechaNacimientoAdm.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lbldFechaNacimientoAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbldFechaNacimientoAdm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbldFechaNacimientoAdm.ForeColor = System.Drawing.Color.DimGray;
			this.lbldFechaNacimientoAdm.Location = new System.Drawing.Point(118, 133);
			this.lbldFechaNacimientoAdm.Name = "lbldFechaNacimientoAdm";
			this.lbldFechaNacimientoAdm.Size = new System.Drawing.Size(106, 20);
			this.lbldFechaNacimientoAdm.TabIndex = 140;
			this.lbldFechaNacimientoAdm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new System.Drawing.Point(6, 161);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(42, 13);
			this.label6.TabIndex = 139;
			this.label6.Text = "Género";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(3, 135);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(108, 13);
			this.label4.TabIndex = 139;
			this.label4.Text = "Fecha de Nacimiento";
			// 
			// lblsSegundoApellidoAdm
			// 
			this.lblsSegundoApellidoAdm.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblsSegundoApellidoAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblsSegundoApellidoAdm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblsSegundoApellidoAdm.ForeColor = System.Drawing.Color.DimGray;
			this.lblsSegundoApellidoAdm.Location = new System.Drawing.Point(118, 109);
			this.lblsSegundoApellidoAdm.Name = "lblsSegundoApellidoAdm";
			this.lblsSegundoApellidoAdm.Size = new System.Drawing.Size(258, 20);
			this.lblsSegundoApellidoAdm.TabIndex = 104;
			this.lblsSegundoApellidoAdm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(3, 111);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 13);
			this.label2.TabIndex = 103;
			this.label2.Text = "Segundo Apellido";
			// 
			// lblCalMig
			// 
			this.lblCalMig.AutoSize = true;
			this.lblCalMig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCalMig.Location = new System.Drawing.Point(3, 63);
			this.lblCalMig.Name = "lblCalMig";
			this.lblCalMig.Size = new System.Drawing.Size(49, 13);
			this.lblCalMig.TabIndex = 101;
			this.lblCalMig.Text = "Nombres";
			// 
			// lblsPrimerApellidoAdm
			// 
			this.lblsPrimerApellidoAdm.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblsPrimerApellidoAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblsPrimerApellidoAdm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblsPrimerApellidoAdm.ForeColor = System.Drawing.Color.DimGray;
			this.lblsPrimerApellidoAdm.Location = new System.Drawing.Point(118, 85);
			this.lblsPrimerApellidoAdm.Name = "lblsPrimerApellidoAdm";
			this.lblsPrimerApellidoAdm.Size = new System.Drawing.Size(258, 20);
			this.lblsPrimerApellidoAdm.TabIndex = 45;
			this.lblsPrimerApellidoAdm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNombreAdm
			// 
			this.lblNombreAdm.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblNombreAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNombreAdm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombreAdm.ForeColor = System.Drawing.Color.DimGray;
			this.lblNombreAdm.Location = new System.Drawing.Point(118, 61);
			this.lblNombreAdm.Name = "lblNombreAdm";
			this.lblNombreAdm.Size = new System.Drawing.Size(258, 20);
			this.lblNombreAdm.TabIndex = 102;
			this.lblNombreAdm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLugarNacimiento
			// 
			this.lblLugarNacimiento.AutoSize = true;
			this.lblLugarNacimiento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLugarNacimiento.Location = new System.Drawing.Point(3, 87);
			this.lblLugarNacimiento.Name = "lblLugarNacimiento";
			this.lblLugarNacimiento.Size = new System.Drawing.Size(76, 13);
			this.lblLugarNacimiento.TabIndex = 44;
			this.lblLugarNacimiento.Text = "Primer Apellido";
			// 
			// lblnIdDocumentoAdm
			// 
			this.lblnIdDocumentoAdm.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblnIdDocumentoAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblnIdDocumentoAdm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblnIdDocumentoAdm.ForeColor = System.Drawing.Color.DimGray;
			this.lblnIdDocumentoAdm.Location = new System.Drawing.Point(118, 13);
			this.lblnIdDocumentoAdm.Name = "lblnIdDocumentoAdm";
			this.lblnIdDocumentoAdm.Size = new System.Drawing.Size(106, 20);
			this.lblnIdDocumentoAdm.TabIndex = 43;
			this.lblnIdDocumentoAdm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblsNumDocumentoAdm
			// 
			this.lblsNumDocumentoAdm.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblsNumDocumentoAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblsNumDocumentoAdm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblsNumDocumentoAdm.ForeColor = System.Drawing.Color.DimGray;
			this.lblsNumDocumentoAdm.Location = new System.Drawing.Point(118, 37);
			this.lblsNumDocumentoAdm.Name = "lblsNumDocumentoAdm";
			this.lblsNumDocumentoAdm.Size = new System.Drawing.Size(258, 20);
			this.lblsNumDocumentoAdm.TabIndex = 47;
			this.lblsNumDocumentoAdm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSexo
			// 
			this.lblSexo.AutoSize = true;
			this.lblSexo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSexo.Location = new System.Drawing.Point(3, 15);
			this.lblSexo.Name = "lblSexo";
			this.lblSexo.Size = new System.Drawing.Size(101, 13);
			this.lblSexo.TabIndex = 42;
			this.lblSexo.Text = "Tipo de Documento";
			// 
			// lblFechaNacimiento
			// 
			this.lblFechaNacimiento.AutoSize = true;
			this.lblFechaNacimiento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFechaNacimiento.Location = new System.Drawing.Point(3, 39);
			this.lblFechaNacimiento.Name = "lblFechaNacimiento";
			this.lblFechaNacimiento.Size = new System.Drawing.Size(117, 13);
			this.lblFechaNacimiento.TabIndex = 46;
			this.lblFechaNacimiento.Text = "Número de Documento";
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.SystemColors.Desktop;
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label11.Location = new System.Drawing.Point(822, 333);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(103, 17);
			this.label11.TabIndex = 128;
			this.label11.Text = "Meñique Izquierdo";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.SystemColors.Desktop;
			this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label12.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label12.Location = new System.Drawing.Point(716, 333);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(103, 17);
			this.label12.TabIndex = 127;
			this.label12.Text = "Anular Izquierdo";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.SystemColors.Desktop;
			this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label13.Location = new System.Drawing.Point(610, 333);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(103, 17);
			this.label13.TabIndex = 126;
			this.label13.Text = "Medio Izquierdo";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.SystemColors.Desktop;
			this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label14.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label14.Location = new System.Drawing.Point(504, 333);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(103, 17);
			this.label14.TabIndex = 125;
			this.label14.Text = "Indice Izquierdo";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.SystemColors.Desktop;
			this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label15.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label15.Location = new System.Drawing.Point(398, 333);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(103, 17);
			this.label15.TabIndex = 124;
			this.label15.Text = "Pulgar Izquierdo";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.SystemColors.Desktop;
			this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label16.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label16.Location = new System.Drawing.Point(822, 168);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(103, 17);
			this.label16.TabIndex = 123;
			this.label16.Text = "Meñique Derecho";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.SystemColors.Desktop;
			this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label17.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label17.Location = new System.Drawing.Point(716, 168);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(103, 17);
			this.label17.TabIndex = 122;
			this.label17.Text = "Anular Derecho";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.SystemColors.Desktop;
			this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label18.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label18.Location = new System.Drawing.Point(610, 168);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(103, 17);
			this.label18.TabIndex = 121;
			this.label18.Text = "Medio Derecho";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.SystemColors.Desktop;
			this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label19.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label19.Location = new System.Drawing.Point(504, 168);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(103, 17);
			this.label19.TabIndex = 120;
			this.label19.Text = "Indice Derecho";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.SystemColors.Desktop;
			this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label20.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label20.Location = new System.Drawing.Point(398, 168);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(103, 17);
			this.label20.TabIndex = 119;
			this.label20.Text = "Pulgar Derecho";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// shapeContainer1
			// 
			this.shapeContainer1.Location = new System.Drawing.Point(3, 16);
			this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
			this.shapeContainer1.Name = "shapeContainer1";
			this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rshValPersona03_MD,
            this.rshValPersona04_AD,
            this.rshValPersona05_QD,
            this.rshValPersona07_II,
            this.rshValPersona08_MI,
            this.rshValPersona09_AI,
            this.rshValPersona_10_QI,
            this.rshValPersona06_PI,
            this.rshValPersona02_ID,
            this.rshValPersona01_PD});
			this.shapeContainer1.Size = new System.Drawing.Size(953, 370);
			this.shapeContainer1.TabIndex = 145;
			this.shapeContainer1.TabStop = false;
			// 
			// rshValPersona03_MD
			// 
			this.rshValPersona03_MD.BorderColor = System.Drawing.Color.Red;
			this.rshValPersona03_MD.BorderWidth = 2;
			this.rshValPersona03_MD.Location = new System.Drawing.Point(605, 28);
			this.rshValPersona03_MD.Name = "rshValPersona03_MD";
			this.rshValPersona03_MD.Size = new System.Drawing.Size(107, 142);
			// 
			// rshValPersona04_AD
			// 
			this.rshValPersona04_AD.BorderColor = System.Drawing.Color.Red;
			this.rshValPersona04_AD.BorderWidth = 2;
			this.rshValPersona04_AD.Location = new System.Drawing.Point(711, 28);
			this.rshValPersona04_AD.Name = "rshValPersona04_AD";
			this.rshValPersona04_AD.Size = new System.Drawing.Size(107, 142);
			// 
			// rshValPersona05_QD
			// 
			this.rshValPersona05_QD.BorderColor = System.Drawing.Color.Red;
			this.rshValPersona05_QD.BorderWidth = 2;
			this.rshValPersona05_QD.Location = new System.Drawing.Point(817, 28);
			this.rshValPersona05_QD.Name = "rshValPersona05_QD";
			this.rshValPersona05_QD.Size = new System.Drawing.Size(107, 142);
			// 
			// rshValPersona07_II
			// 
			this.rshValPersona07_II.BorderColor = System.Drawing.Color.Red;
			this.rshValPersona07_II.BorderWidth = 2;
			this.rshValPersona07_II.Location = new System.Drawing.Point(500, 193);
			this.rshValPersona07_II.Name = "rectangleShape4";
			this.rshValPersona07_II.Size = new System.Drawing.Size(107, 142);
			// 
			// rshValPersona08_MI
			// 
			this.rshValPersona08_MI.BorderColor = System.Drawing.Color.Red;
			this.rshValPersona08_MI.BorderWidth = 2;
			this.rshValPersona08_MI.Location = new System.Drawing.Point(605, 193);
			this.rshValPersona08_MI.Name = "rshValPersona08_MI";
			this.rshValPersona08_MI.Size = new System.Drawing.Size(107, 142);
			// 
			// rshValPersona09_AI
			// 
			this.rshValPersona09_AI.BorderColor = System.Drawing.Color.Red;
			this.rshValPersona09_AI.BorderWidth = 2;
			this.rshValPersona09_AI.Location = new System.Drawing.Point(714, 193);
			this.rshValPersona09_AI.Name = "rshValPersona09_AI";
			this.rshValPersona09_AI.Size = new System.Drawing.Size(107, 142);
			// 
			// rshValPersona_10_QI
			// 
			this.rshValPersona_10_QI.BorderColor = System.Drawing.Color.Red;
			this.rshValPersona_10_QI.BorderWidth = 2;
			this.rshValPersona_10_QI.Location = new System.Drawing.Point(817, 193);
			this.rshValPersona_10_QI.Name = "rshValPersona_10_QI";
			this.rshValPersona_10_QI.Size = new System.Drawing.Size(107, 142);
			// 
			// rshValPersona06_PI
			// 
			this.rshValPersona06_PI.BorderColor = System.Drawing.Color.Red;
			this.rshValPersona06_PI.BorderWidth = 2;
			this.rshValPersona06_PI.Location = new System.Drawing.Point(394, 194);
			this.rshValPersona06_PI.Name = "rshValPersona06_PI";
			this.rshValPersona06_PI.Size = new System.Drawing.Size(107, 141);
			// 
			// rshValPersona02_ID
			// 
			this.rshValPersona02_ID.BorderColor = System.Drawing.Color.Red;
			this.rshValPersona02_ID.BorderWidth = 2;
			this.rshValPersona02_ID.Location = new System.Drawing.Point(500, 28);
			this.rshValPersona02_ID.Name = "rshValPersona02_ID";
			this.rshValPersona02_ID.Size = new System.Drawing.Size(107, 142);
			// 
			// rshValPersona01_PD
			// 
			this.rshValPersona01_PD.BorderColor = System.Drawing.Color.Red;
			this.rshValPersona01_PD.BorderWidth = 2;
			this.rshValPersona01_PD.Location = new System.Drawing.Point(394, 29);
			this.rshValPersona01_PD.Name = "rshValPersona01_PD";
			this.rshValPersona01_PD.Size = new System.Drawing.Size(107, 141);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.ctlFoto);
			this.groupBox2.Controls.Add(this.lbl_Coi_Foto);
			this.groupBox2.Controls.Add(this.picQI);
			this.groupBox2.Controls.Add(this.picPI);
			this.groupBox2.Controls.Add(this.picII);
			this.groupBox2.Controls.Add(this.picMI);
			this.groupBox2.Controls.Add(this.picAI);
			this.groupBox2.Controls.Add(this.picQD);
			this.groupBox2.Controls.Add(this.picAD);
			this.groupBox2.Controls.Add(this.picMD);
			this.groupBox2.Controls.Add(this.picID);
			this.groupBox2.Controls.Add(this.lbl_Coi_ID_2);
			this.groupBox2.Controls.Add(this.lbl_Coi_QI_10);
			this.groupBox2.Controls.Add(this.lbl_Coi_AI_9);
			this.groupBox2.Controls.Add(this.lbl_Coi_MI_8);
			this.groupBox2.Controls.Add(this.lbl_Coi_II_7);
			this.groupBox2.Controls.Add(this.lbl_Coi_PI_6);
			this.groupBox2.Controls.Add(this.lbl_Coi_QD_5);
			this.groupBox2.Controls.Add(this.lbl_Coi_AD_4);
			this.groupBox2.Controls.Add(this.lbl_Coi_MD_3);
			this.groupBox2.Controls.Add(this.picPD);
			this.groupBox2.Controls.Add(this.lbl_Coi_PD_1);
			this.groupBox2.Controls.Add(this.lblEsIgualHuellas_Coin);
			this.groupBox2.Controls.Add(this.groupBox4);
			this.groupBox2.Controls.Add(this.label31);
			this.groupBox2.Controls.Add(this.label32);
			this.groupBox2.Controls.Add(this.label33);
			this.groupBox2.Controls.Add(this.label34);
			this.groupBox2.Controls.Add(this.label35);
			this.groupBox2.Controls.Add(this.label36);
			this.groupBox2.Controls.Add(this.label37);
			this.groupBox2.Controls.Add(this.label38);
			this.groupBox2.Controls.Add(this.label39);
			this.groupBox2.Controls.Add(this.label40);
			this.groupBox2.Controls.Add(this.shapeContainer2);
			this.groupBox2.Location = new System.Drawing.Point(12, 470);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(956, 389);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Datos Biometricos del Administrado con Coincidencia";
			// 
			// lbl_Coi_Foto
			// 
			this.lbl_Coi_Foto.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Coi_Foto.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Coi_Foto.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Coi_Foto.Location = new System.Drawing.Point(113, 19);
			this.lbl_Coi_Foto.Name = "lbl_Coi_Foto";
			this.lbl_Coi_Foto.Size = new System.Drawing.Size(178, 174);
			this.lbl_Coi_Foto.TabIndex = 168;
			this.lbl_Coi_Foto.Text = "FOTO  NO  ENCONTRADA";
			this.lbl_Coi_Foto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Coi_Foto.Visible = false;
			// 
			// lbl_Coi_ID_2
			// 
			this.lbl_Coi_ID_2.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Coi_ID_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Coi_ID_2.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Coi_ID_2.Location = new System.Drawing.Point(504, 55);
			this.lbl_Coi_ID_2.Name = "lbl_Coi_ID_2";
			this.lbl_Coi_ID_2.Size = new System.Drawing.Size(103, 122);
			this.lbl_Coi_ID_2.TabIndex = 148;
			this.lbl_Coi_ID_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Coi_ID_2.Visible = false;
			// 
			// lbl_Coi_QI_10
			// 
			this.lbl_Coi_QI_10.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Coi_QI_10.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Coi_QI_10.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Coi_QI_10.Location = new System.Drawing.Point(822, 220);
			this.lbl_Coi_QI_10.Name = "lbl_Coi_QI_10";
			this.lbl_Coi_QI_10.Size = new System.Drawing.Size(103, 122);
			this.lbl_Coi_QI_10.TabIndex = 156;
			this.lbl_Coi_QI_10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Coi_QI_10.Visible = false;
			// 
			// lbl_Coi_AI_9
			// 
			this.lbl_Coi_AI_9.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Coi_AI_9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Coi_AI_9.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Coi_AI_9.Location = new System.Drawing.Point(716, 220);
			this.lbl_Coi_AI_9.Name = "lbl_Coi_AI_9";
			this.lbl_Coi_AI_9.Size = new System.Drawing.Size(103, 122);
			this.lbl_Coi_AI_9.TabIndex = 155;
			this.lbl_Coi_AI_9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Coi_AI_9.Visible = false;
			// 
			// lbl_Coi_MI_8
			// 
			this.lbl_Coi_MI_8.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Coi_MI_8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Coi_MI_8.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Coi_MI_8.Location = new System.Drawing.Point(610, 220);
			this.lbl_Coi_MI_8.Name = "lbl_Coi_MI_8";
			this.lbl_Coi_MI_8.Size = new System.Drawing.Size(103, 122);
			this.lbl_Coi_MI_8.TabIndex = 154;
			this.lbl_Coi_MI_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Coi_MI_8.Visible = false;
			// 
			// lbl_Coi_II_7
			// 
			this.lbl_Coi_II_7.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Coi_II_7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Coi_II_7.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Coi_II_7.Location = new System.Drawing.Point(504, 220);
			this.lbl_Coi_II_7.Name = "lbl_Coi_II_7";
			this.lbl_Coi_II_7.Size = new System.Drawing.Size(103, 122);
			this.lbl_Coi_II_7.TabIndex = 153;
			this.lbl_Coi_II_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Coi_II_7.Visible = false;
			// 
			// lbl_Coi_PI_6
			// 
			this.lbl_Coi_PI_6.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Coi_PI_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Coi_PI_6.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Coi_PI_6.Location = new System.Drawing.Point(398, 220);
			this.lbl_Coi_PI_6.Name = "lbl_Coi_PI_6";
			this.lbl_Coi_PI_6.Size = new System.Drawing.Size(103, 122);
			this.lbl_Coi_PI_6.TabIndex = 152;
			this.lbl_Coi_PI_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Coi_PI_6.Visible = false;
			// 
			// lbl_Coi_QD_5
			// 
			this.lbl_Coi_QD_5.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Coi_QD_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Coi_QD_5.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Coi_QD_5.Location = new System.Drawing.Point(822, 55);
			this.lbl_Coi_QD_5.Name = "lbl_Coi_QD_5";
			this.lbl_Coi_QD_5.Size = new System.Drawing.Size(103, 122);
			this.lbl_Coi_QD_5.TabIndex = 151;
			this.lbl_Coi_QD_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Coi_QD_5.Visible = false;
			// 
			// lbl_Coi_AD_4
			// 
			this.lbl_Coi_AD_4.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Coi_AD_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Coi_AD_4.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Coi_AD_4.Location = new System.Drawing.Point(716, 55);
			this.lbl_Coi_AD_4.Name = "lbl_Coi_AD_4";
			this.lbl_Coi_AD_4.Size = new System.Drawing.Size(103, 122);
			this.lbl_Coi_AD_4.TabIndex = 150;
			this.lbl_Coi_AD_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Coi_AD_4.Visible = false;
			// 
			// lbl_Coi_MD_3
			// 
			this.lbl_Coi_MD_3.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Coi_MD_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Coi_MD_3.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Coi_MD_3.Location = new System.Drawing.Point(610, 55);
			this.lbl_Coi_MD_3.Name = "lbl_Coi_MD_3";
			this.lbl_Coi_MD_3.Size = new System.Drawing.Size(103, 122);
			this.lbl_Coi_MD_3.TabIndex = 149;
			this.lbl_Coi_MD_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Coi_MD_3.Visible = false;
			// 
			// lbl_Coi_PD_1
			// 
			this.lbl_Coi_PD_1.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbl_Coi_PD_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Coi_PD_1.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_Coi_PD_1.Location = new System.Drawing.Point(398, 55);
			this.lbl_Coi_PD_1.Name = "lbl_Coi_PD_1";
			this.lbl_Coi_PD_1.Size = new System.Drawing.Size(103, 122);
			this.lbl_Coi_PD_1.TabIndex = 147;
			this.lbl_Coi_PD_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl_Coi_PD_1.Visible = false;
			// 
			// lblEsIgualHuellas_Coin
			// 
			this.lblEsIgualHuellas_Coin.AutoSize = true;
			this.lblEsIgualHuellas_Coin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEsIgualHuellas_Coin.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblEsIgualHuellas_Coin.Location = new System.Drawing.Point(393, 28);
			this.lblEsIgualHuellas_Coin.Name = "lblEsIgualHuellas_Coin";
			this.lblEsIgualHuellas_Coin.Size = new System.Drawing.Size(14, 20);
			this.lblEsIgualHuellas_Coin.TabIndex = 146;
			this.lblEsIgualHuellas_Coin.Text = ".";
			this.lblEsIgualHuellas_Coin.Visible = false;
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox4.Controls.Add(this.lblNacionalidad);
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Controls.Add(this.lblsGenero);
			this.groupBox4.Controls.Add(this.lbldFechaNacimiento);
			this.groupBox4.Controls.Add(this.label9);
			this.groupBox4.Controls.Add(this.label10);
			this.groupBox4.Controls.Add(this.lblsSegundoApellido);
			this.groupBox4.Controls.Add(this.label22);
			this.groupBox4.Controls.Add(this.label23);
			this.groupBox4.Controls.Add(this.lblsPrimerApellido);
			this.groupBox4.Controls.Add(this.lblNombre);
			this.groupBox4.Controls.Add(this.label26);
			this.groupBox4.Controls.Add(this.lblnIdDocumento);
			this.groupBox4.Controls.Add(this.lblsNumDocumento);
			this.groupBox4.Controls.Add(this.label29);
			this.groupBox4.Controls.Add(this.label30);
			this.groupBox4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.groupBox4.Location = new System.Drawing.Point(8, 195);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(384, 187);
			this.groupBox4.TabIndex = 144;
			this.groupBox4.TabStop = false;
			// 
			// lblNacionalidad
			// 
			this.lblNacionalidad.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblNacionalidad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNacionalidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNacionalidad.ForeColor = System.Drawing.Color.DimGray;
			this.lblNacionalidad.Location = new System.Drawing.Point(332, 159);
			this.lblNacionalidad.Name = "lblNacionalidad";
			this.lblNacionalidad.Size = new System.Drawing.Size(42, 20);
			this.lblNacionalidad.TabIndex = 142;
			this.lblNacionalidad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(261, 162);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(69, 13);
			this.label3.TabIndex = 141;
			this.label3.Text = "Nacionalidad";
			// 
			// lblsGenero
			// 
			this.lblsGenero.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblsGenero.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblsGenero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblsGenero.ForeColor = System.Drawing.Color.DimGray;
			this.lblsGenero.Location = new System.Drawing.Point(117, 159);
			this.lblsGenero.Name = "lblsGenero";
			this.lblsGenero.Size = new System.Drawing.Size(106, 20);
			this.lblsGenero.TabIndex = 140;
			this.lblsGenero.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbldFechaNacimiento
			// 
			this.lbldFechaNacimiento.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lbldFechaNacimiento.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbldFechaNacimiento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbldFechaNacimiento.ForeColor = System.Drawing.Color.DimGray;
			this.lbldFechaNacimiento.Location = new System.Drawing.Point(118, 133);
			this.lbldFechaNacimiento.Name = "lbldFechaNacimiento";
			this.lbldFechaNacimiento.Size = new System.Drawing.Size(106, 20);
			this.lbldFechaNacimiento.TabIndex = 140;
			this.lbldFechaNacimiento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(8, 160);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(42, 13);
			this.label9.TabIndex = 139;
			this.label9.Text = "Género";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.Location = new System.Drawing.Point(3, 135);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(108, 13);
			this.label10.TabIndex = 139;
			this.label10.Text = "Fecha de Nacimiento";
			// 
			// lblsSegundoApellido
			// 
			this.lblsSegundoApellido.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblsSegundoApellido.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblsSegundoApellido.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblsSegundoApellido.ForeColor = System.Drawing.Color.DimGray;
			this.lblsSegundoApellido.Location = new System.Drawing.Point(118, 109);
			this.lblsSegundoApellido.Name = "lblsSegundoApellido";
			this.lblsSegundoApellido.Size = new System.Drawing.Size(256, 20);
			this.lblsSegundoApellido.TabIndex = 104;
			this.lblsSegundoApellido.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label22.Location = new System.Drawing.Point(3, 111);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(90, 13);
			this.label22.TabIndex = 103;
			this.label22.Text = "Segundo Apellido";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label23.Location = new System.Drawing.Point(3, 63);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(49, 13);
			this.label23.TabIndex = 101;
			this.label23.Text = "Nombres";
			// 
			// lblsPrimerApellido
			// 
			this.lblsPrimerApellido.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblsPrimerApellido.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblsPrimerApellido.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblsPrimerApellido.ForeColor = System.Drawing.Color.DimGray;
			this.lblsPrimerApellido.Location = new System.Drawing.Point(118, 85);
			this.lblsPrimerApellido.Name = "lblsPrimerApellido";
			this.lblsPrimerApellido.Size = new System.Drawing.Size(256, 20);
			this.lblsPrimerApellido.TabIndex = 45;
			this.lblsPrimerApellido.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNombre
			// 
			this.lblNombre.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblNombre.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombre.ForeColor = System.Drawing.Color.DimGray;
			this.lblNombre.Location = new System.Drawing.Point(118, 61);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Size = new System.Drawing.Size(256, 20);
			this.lblNombre.TabIndex = 102;
			this.lblNombre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label26.Location = new System.Drawing.Point(3, 87);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(76, 13);
			this.label26.TabIndex = 44;
			this.label26.Text = "Primer Apellido";
			// 
			// lblnIdDocumento
			// 
			this.lblnIdDocumento.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblnIdDocumento.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblnIdDocumento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblnIdDocumento.ForeColor = System.Drawing.Color.DimGray;
			this.lblnIdDocumento.Location = new System.Drawing.Point(118, 13);
			this.lblnIdDocumento.Name = "lblnIdDocumento";
			this.lblnIdDocumento.Size = new System.Drawing.Size(106, 20);
			this.lblnIdDocumento.TabIndex = 43;
			this.lblnIdDocumento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblsNumDocumento
			// 
			this.lblsNumDocumento.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblsNumDocumento.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblsNumDocumento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblsNumDocumento.ForeColor = System.Drawing.Color.DimGray;
			this.lblsNumDocumento.Location = new System.Drawing.Point(118, 37);
			this.lblsNumDocumento.Name = "lblsNumDocumento";
			this.lblsNumDocumento.Size = new System.Drawing.Size(256, 20);
			this.lblsNumDocumento.TabIndex = 47;
			this.lblsNumDocumento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label29.Location = new System.Drawing.Point(3, 15);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(101, 13);
			this.label29.TabIndex = 42;
			this.label29.Text = "Tipo de Documento";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label30.Location = new System.Drawing.Point(3, 39);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(117, 13);
			this.label30.TabIndex = 46;
			this.label30.Text = "Número de Documento";
			// 
			// label31
			// 
			this.label31.BackColor = System.Drawing.SystemColors.Desktop;
			this.label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label31.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label31.Location = new System.Drawing.Point(822, 343);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(103, 17);
			this.label31.TabIndex = 128;
			this.label31.Text = "Meñique Izquierdo";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label32
			// 
			this.label32.BackColor = System.Drawing.SystemColors.Desktop;
			this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label32.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label32.Location = new System.Drawing.Point(716, 343);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(103, 17);
			this.label32.TabIndex = 127;
			this.label32.Text = "Anular Izquierdo";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label33
			// 
			this.label33.BackColor = System.Drawing.SystemColors.Desktop;
			this.label33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label33.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label33.Location = new System.Drawing.Point(610, 343);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(103, 17);
			this.label33.TabIndex = 126;
			this.label33.Text = "Medio Izquierdo";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label34
			// 
			this.label34.BackColor = System.Drawing.SystemColors.Desktop;
			this.label34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label34.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label34.Location = new System.Drawing.Point(504, 343);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(103, 17);
			this.label34.TabIndex = 125;
			this.label34.Text = "Indice Izquierdo";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label35
			// 
			this.label35.BackColor = System.Drawing.SystemColors.Desktop;
			this.label35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label35.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label35.Location = new System.Drawing.Point(398, 343);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(103, 17);
			this.label35.TabIndex = 124;
			this.label35.Text = "Pulgar Izquierdo";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label36
			// 
			this.label36.BackColor = System.Drawing.SystemColors.Desktop;
			this.label36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label36.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label36.Location = new System.Drawing.Point(822, 178);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(103, 17);
			this.label36.TabIndex = 123;
			this.label36.Text = "Meñique Derecho";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label37
			// 
			this.label37.BackColor = System.Drawing.SystemColors.Desktop;
			this.label37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label37.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label37.Location = new System.Drawing.Point(716, 178);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(103, 17);
			this.label37.TabIndex = 122;
			this.label37.Text = "Anular Derecho";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label38
			// 
			this.label38.BackColor = System.Drawing.SystemColors.Desktop;
			this.label38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label38.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label38.Location = new System.Drawing.Point(610, 178);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(103, 17);
			this.label38.TabIndex = 121;
			this.label38.Text = "Medio Derecho";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label39
			// 
			this.label39.BackColor = System.Drawing.SystemColors.Desktop;
			this.label39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label39.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label39.Location = new System.Drawing.Point(504, 178);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(103, 17);
			this.label39.TabIndex = 120;
			this.label39.Text = "Indice Derecho";
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label40
			// 
			this.label40.BackColor = System.Drawing.SystemColors.Desktop;
			this.label40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label40.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.label40.Location = new System.Drawing.Point(398, 178);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(103, 17);
			this.label40.TabIndex = 119;
			this.label40.Text = "Pulgar Derecho";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// shapeContainer2
			// 
			this.shapeContainer2.Location = new System.Drawing.Point(3, 16);
			this.shapeContainer2.Margin = new System.Windows.Forms.Padding(0);
			this.shapeContainer2.Name = "shapeContainer2";
			this.shapeContainer2.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rshValPerCoincidencia_10_QI,
            this.rshValPerCoincidencia09_AI,
            this.rshValPerCoincidencia08_MI,
            this.rshValPerCoincidencia07_II,
            this.rshValPerCoincidencia06_PI,
            this.rshValPerCoincidencia03_MD,
            this.rshValPerCoincidencia04_AD,
            this.rshValPerCoincidencia05_QD,
            this.rshValPerCoincidencia02_ID,
            this.rshValPerCoincidencia01_PD});
			this.shapeContainer2.Size = new System.Drawing.Size(950, 370);
			this.shapeContainer2.TabIndex = 145;
			this.shapeContainer2.TabStop = false;
			// 
			// rshValPerCoincidencia_10_QI
			// 
			this.rshValPerCoincidencia_10_QI.BorderColor = System.Drawing.Color.Red;
			this.rshValPerCoincidencia_10_QI.BorderWidth = 2;
			this.rshValPerCoincidencia_10_QI.Location = new System.Drawing.Point(818, 204);
			this.rshValPerCoincidencia_10_QI.Name = "rshValPerCoincidencia_10_QI";
			this.rshValPerCoincidencia_10_QI.Size = new System.Drawing.Size(107, 141);
			// 
			// rshValPerCoincidencia09_AI
			// 
			this.rshValPerCoincidencia09_AI.BorderColor = System.Drawing.Color.Red;
			this.rshValPerCoincidencia09_AI.BorderWidth = 2;
			this.rshValPerCoincidencia09_AI.Location = new System.Drawing.Point(711, 204);
			this.rshValPerCoincidencia09_AI.Name = "rshValPerCoincidencia09_AI";
			this.rshValPerCoincidencia09_AI.Size = new System.Drawing.Size(107, 141);
			// 
			// rshValPerCoincidencia08_MI
			// 
			this.rshValPerCoincidencia08_MI.BorderColor = System.Drawing.Color.Red;
			this.rshValPerCoincidencia08_MI.BorderWidth = 2;
			this.rshValPerCoincidencia08_MI.Location = new System.Drawing.Point(606, 204);
			this.rshValPerCoincidencia08_MI.Name = "rshValPerCoincidencia08_MI";
			this.rshValPerCoincidencia08_MI.Size = new System.Drawing.Size(107, 141);
			// 
			// rshValPerCoincidencia07_II
			// 
			this.rshValPerCoincidencia07_II.BorderColor = System.Drawing.Color.Red;
			this.rshValPerCoincidencia07_II.BorderWidth = 2;
			this.rshValPerCoincidencia07_II.Location = new System.Drawing.Point(500, 204);
			this.rshValPerCoincidencia07_II.Name = "rshValPerCoincidencia07_II";
			this.rshValPerCoincidencia07_II.Size = new System.Drawing.Size(107, 141);
			// 
			// rshValPerCoincidencia06_PI
			// 
			this.rshValPerCoincidencia06_PI.BorderColor = System.Drawing.Color.Red;
			this.rshValPerCoincidencia06_PI.BorderWidth = 2;
			this.rshValPerCoincidencia06_PI.Location = new System.Drawing.Point(394, 204);
			this.rshValPerCoincidencia06_PI.Name = "rshValPerCoincidencia06_PI";
			this.rshValPerCoincidencia06_PI.Size = new System.Drawing.Size(107, 141);
			// 
			// rshValPerCoincidencia03_MD
			// 
			this.rshValPerCoincidencia03_MD.BorderColor = System.Drawing.Color.Red;
			this.rshValPerCoincidencia03_MD.BorderWidth = 2;
			this.rshValPerCoincidencia03_MD.Location = new System.Drawing.Point(604, 39);
			this.rshValPerCoincidencia03_MD.Name = "rshValPerCoincidencia03_MD";
			this.rshValPerCoincidencia03_MD.Size = new System.Drawing.Size(107, 141);
			// 
			// rshValPerCoincidencia04_AD
			// 
			this.rshValPerCoincidencia04_AD.BorderColor = System.Drawing.Color.Red;
			this.rshValPerCoincidencia04_AD.BorderWidth = 2;
			this.rshValPerCoincidencia04_AD.Location = new System.Drawing.Point(710, 39);
			this.rshValPerCoincidencia04_AD.Name = "rectangleShape3";
			this.rshValPerCoincidencia04_AD.Size = new System.Drawing.Size(107, 141);
			// 
			// rshValPerCoincidencia05_QD
			// 
			this.rshValPerCoincidencia05_QD.BorderColor = System.Drawing.Color.Red;
			this.rshValPerCoincidencia05_QD.BorderWidth = 2;
			this.rshValPerCoincidencia05_QD.Location = new System.Drawing.Point(818, 39);
			this.rshValPerCoincidencia05_QD.Name = "rshValPerCoincidencia05_QD";
			this.rshValPerCoincidencia05_QD.Size = new System.Drawing.Size(107, 141);
			// 
			// rshValPerCoincidencia02_ID
			// 
			this.rshValPerCoincidencia02_ID.BorderColor = System.Drawing.Color.Red;
			this.rshValPerCoincidencia02_ID.BorderWidth = 2;
			this.rshValPerCoincidencia02_ID.Location = new System.Drawing.Point(500, 39);
			this.rshValPerCoincidencia02_ID.Name = "rshValPerCoincidencia02_ID";
			this.rshValPerCoincidencia02_ID.Size = new System.Drawing.Size(107, 141);
			// 
			// rshValPerCoincidencia01_PD
			// 
			this.rshValPerCoincidencia01_PD.BorderColor = System.Drawing.Color.Red;
			this.rshValPerCoincidencia01_PD.BorderWidth = 2;
			this.rshValPerCoincidencia01_PD.Location = new System.Drawing.Point(394, 39);
			this.rshValPerCoincidencia01_PD.Name = "rshValPerCoincidencia01_PD";
			this.rshValPerCoincidencia01_PD.Size = new System.Drawing.Size(107, 141);
			// 
			// btnAnterior
			// 
			this.btnAnterior.BackColor = System.Drawing.SystemColors.Highlight;
			this.btnAnterior.Font = new System.Drawing.Font("Bell MT", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAnterior.ForeColor = System.Drawing.Color.White;
			this.btnAnterior.Location = new System.Drawing.Point(414, 440);
			this.btnAnterior.Name = "btnAnterior";
			this.btnAnterior.Size = new System.Drawing.Size(40, 24);
			this.btnAnterior.TabIndex = 3;
			this.btnAnterior.Text = "<-";
			this.btnAnterior.UseVisualStyleBackColor = false;
			this.btnAnterior.Click += new System.EventHandler(this.btnAnterior_Click);
			// 
			// btnSiguiente
			// 
			this.btnSiguiente.BackColor = System.Drawing.SystemColors.Highlight;
			this.btnSiguiente.Font = new System.Drawing.Font("Bell MT", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSiguiente.ForeColor = System.Drawing.Color.White;
			this.btnSiguiente.Location = new System.Drawing.Point(524, 440);
			this.btnSiguiente.Name = "btnSiguiente";
			this.btnSiguiente.Size = new System.Drawing.Size(40, 24);
			this.btnSiguiente.TabIndex = 4;
			this.btnSiguiente.Text = "->";
			this.btnSiguiente.UseVisualStyleBackColor = false;
			this.btnSiguiente.Click += new System.EventHandler(this.btnSiguiente_Click);
			// 
			// nudPosicion
			// 
			this.nudPosicion.Location = new System.Drawing.Point(460, 442);
			this.nudPosicion.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudPosicion.Name = "nudPosicion";
			this.nudPosicion.ReadOnly = true;
			this.nudPosicion.Size = new System.Drawing.Size(59, 20);
			this.nudPosicion.TabIndex = 5;
			this.nudPosicion.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudPosicion.ValueChanged += new System.EventHandler(this.nudPosicion_ValueChanged);
			this.nudPosicion.Click += new System.EventHandler(this.nudPosicion_Click);
			this.nudPosicion.Validating += new System.ComponentModel.CancelEventHandler(this.nudPosicion_Validating);
			this.nudPosicion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudPosicion_KeyPress);
			this.nudPosicion.Enter += new System.EventHandler(this.nudPosicion_Enter);
			this.nudPosicion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudPosicion_KeyDown);
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label42.Location = new System.Drawing.Point(414, 427);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(38, 12);
			this.label42.TabIndex = 6;
			this.label42.Text = "Anterior";
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label43.Location = new System.Drawing.Point(523, 427);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(43, 12);
			this.label43.TabIndex = 7;
			this.label43.Text = "Siguiente";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Navy;
			this.label1.Font = new System.Drawing.Font("Microsoft Tai Le", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(12, 436);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(243, 23);
			this.label1.TabIndex = 11;
			this.label1.Text = "COINCIDENCIAS  ENCONTRADAS";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblEsIgualHuellas_Adm
			// 
			this.lblEsIgualHuellas_Adm.AutoSize = true;
			this.lblEsIgualHuellas_Adm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEsIgualHuellas_Adm.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblEsIgualHuellas_Adm.Location = new System.Drawing.Point(591, 441);
			this.lblEsIgualHuellas_Adm.Name = "lblEsIgualHuellas_Adm";
			this.lblEsIgualHuellas_Adm.Size = new System.Drawing.Size(14, 20);
			this.lblEsIgualHuellas_Adm.TabIndex = 144;
			this.lblEsIgualHuellas_Adm.Text = ".";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(12, 9);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(123, 15);
			this.label5.TabIndex = 145;
			this.label5.Text = "N° Solicitud CUE :";
			// 
			// txtsNumSolicitud
			// 
			this.txtsNumSolicitud.BackColor = System.Drawing.SystemColors.Window;
			this.txtsNumSolicitud.Location = new System.Drawing.Point(142, 8);
			this.txtsNumSolicitud.Name = "txtsNumSolicitud";
			this.txtsNumSolicitud.ReadOnly = true;
			this.txtsNumSolicitud.Size = new System.Drawing.Size(115, 20);
			this.txtsNumSolicitud.TabIndex = 146;
			// 
			// ctlFoto
			// 
			this.ctlFoto.BackColor = System.Drawing.Color.White;
			this.ctlFoto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ctlFoto.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctlFoto.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.ctlFoto.Location = new System.Drawing.Point(113, 19);
			this.ctlFoto.Name = "ctlFoto";
			this.ctlFoto.RealizarCaptura = true;
			this.ctlFoto.Size = new System.Drawing.Size(178, 174);
			this.ctlFoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctlFoto.TabIndex = 117;
			this.ctlFoto.TabStop = false;
			this.ctlFoto.Tag = "F";
			this.ctlFoto.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.ROSTRO;
			// 
			// picQI
			// 
			this.picQI.BackColor = System.Drawing.Color.White;
			this.picQI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picQI.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picQI.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picQI.Location = new System.Drawing.Point(822, 220);
			this.picQI.Name = "picQI";
			this.picQI.RealizarCaptura = true;
			this.picQI.Size = new System.Drawing.Size(103, 122);
			this.picQI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picQI.TabIndex = 129;
			this.picQI.TabStop = false;
			this.picQI.Tag = "QI";
			this.picQI.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picPI
			// 
			this.picPI.BackColor = System.Drawing.Color.White;
			this.picPI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picPI.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picPI.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picPI.Location = new System.Drawing.Point(398, 220);
			this.picPI.Name = "picPI";
			this.picPI.RealizarCaptura = true;
			this.picPI.Size = new System.Drawing.Size(103, 122);
			this.picPI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picPI.TabIndex = 133;
			this.picPI.TabStop = false;
			this.picPI.Tag = "PI";
			this.picPI.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picII
			// 
			this.picII.BackColor = System.Drawing.Color.White;
			this.picII.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picII.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picII.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picII.Location = new System.Drawing.Point(504, 220);
			this.picII.Name = "picII";
			this.picII.RealizarCaptura = true;
			this.picII.Size = new System.Drawing.Size(103, 122);
			this.picII.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picII.TabIndex = 132;
			this.picII.TabStop = false;
			this.picII.Tag = "II";
			this.picII.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picMI
			// 
			this.picMI.BackColor = System.Drawing.Color.White;
			this.picMI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picMI.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picMI.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picMI.Location = new System.Drawing.Point(610, 220);
			this.picMI.Name = "picMI";
			this.picMI.RealizarCaptura = true;
			this.picMI.Size = new System.Drawing.Size(103, 122);
			this.picMI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picMI.TabIndex = 131;
			this.picMI.TabStop = false;
			this.picMI.Tag = "MI";
			this.picMI.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picAI
			// 
			this.picAI.BackColor = System.Drawing.Color.White;
			this.picAI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picAI.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picAI.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picAI.Location = new System.Drawing.Point(716, 220);
			this.picAI.Name = "picAI";
			this.picAI.RealizarCaptura = true;
			this.picAI.Size = new System.Drawing.Size(103, 122);
			this.picAI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picAI.TabIndex = 130;
			this.picAI.TabStop = false;
			this.picAI.Tag = "AI";
			this.picAI.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picQD
			// 
			this.picQD.BackColor = System.Drawing.Color.White;
			this.picQD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picQD.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picQD.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picQD.Location = new System.Drawing.Point(822, 55);
			this.picQD.Name = "picQD";
			this.picQD.RealizarCaptura = true;
			this.picQD.Size = new System.Drawing.Size(103, 122);
			this.picQD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picQD.TabIndex = 134;
			this.picQD.TabStop = false;
			this.picQD.Tag = "QD";
			this.picQD.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picAD
			// 
			this.picAD.BackColor = System.Drawing.Color.White;
			this.picAD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picAD.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picAD.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picAD.Location = new System.Drawing.Point(716, 55);
			this.picAD.Name = "picAD";
			this.picAD.RealizarCaptura = true;
			this.picAD.Size = new System.Drawing.Size(103, 122);
			this.picAD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picAD.TabIndex = 135;
			this.picAD.TabStop = false;
			this.picAD.Tag = "AD";
			this.picAD.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picMD
			// 
			this.picMD.BackColor = System.Drawing.Color.White;
			this.picMD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picMD.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picMD.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picMD.Location = new System.Drawing.Point(610, 55);
			this.picMD.Name = "picMD";
			this.picMD.RealizarCaptura = true;
			this.picMD.Size = new System.Drawing.Size(103, 122);
			this.picMD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picMD.TabIndex = 136;
			this.picMD.TabStop = false;
			this.picMD.Tag = "MD";
			this.picMD.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picID
			// 
			this.picID.BackColor = System.Drawing.Color.White;
			this.picID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picID.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picID.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picID.Location = new System.Drawing.Point(504, 55);
			this.picID.Name = "picID";
			this.picID.RealizarCaptura = true;
			this.picID.Size = new System.Drawing.Size(103, 122);
			this.picID.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picID.TabIndex = 137;
			this.picID.TabStop = false;
			this.picID.Tag = "ID";
			this.picID.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picPD
			// 
			this.picPD.BackColor = System.Drawing.Color.White;
			this.picPD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picPD.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picPD.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picPD.Location = new System.Drawing.Point(398, 55);
			this.picPD.Name = "picPD";
			this.picPD.RealizarCaptura = true;
			this.picPD.Size = new System.Drawing.Size(103, 122);
			this.picPD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picPD.TabIndex = 138;
			this.picPD.TabStop = false;
			this.picPD.Tag = "PD";
			this.picPD.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// ctlFotoAdm
			// 
			this.ctlFotoAdm.BackColor = System.Drawing.Color.White;
			this.ctlFotoAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ctlFotoAdm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctlFotoAdm.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.ctlFotoAdm.Location = new System.Drawing.Point(113, 19);
			this.ctlFotoAdm.Name = "ctlFotoAdm";
			this.ctlFotoAdm.RealizarCaptura = true;
			this.ctlFotoAdm.Size = new System.Drawing.Size(178, 174);
			this.ctlFotoAdm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctlFotoAdm.TabIndex = 117;
			this.ctlFotoAdm.TabStop = false;
			this.ctlFotoAdm.Tag = "F";
			this.ctlFotoAdm.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.ROSTRO;
			// 
			// picPDAdm
			// 
			this.picPDAdm.BackColor = System.Drawing.Color.White;
			this.picPDAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picPDAdm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picPDAdm.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picPDAdm.Location = new System.Drawing.Point(398, 45);
			this.picPDAdm.Name = "picPDAdm";
			this.picPDAdm.RealizarCaptura = true;
			this.picPDAdm.Size = new System.Drawing.Size(103, 122);
			this.picPDAdm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picPDAdm.TabIndex = 138;
			this.picPDAdm.TabStop = false;
			this.picPDAdm.Tag = "PD";
			this.picPDAdm.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picMDAdm
			// 
			this.picMDAdm.BackColor = System.Drawing.Color.White;
			this.picMDAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picMDAdm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picMDAdm.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picMDAdm.Location = new System.Drawing.Point(610, 45);
			this.picMDAdm.Name = "picMDAdm";
			this.picMDAdm.RealizarCaptura = true;
			this.picMDAdm.Size = new System.Drawing.Size(103, 122);
			this.picMDAdm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picMDAdm.TabIndex = 136;
			this.picMDAdm.TabStop = false;
			this.picMDAdm.Tag = "MD";
			this.picMDAdm.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picIDAdm
			// 
			this.picIDAdm.BackColor = System.Drawing.Color.White;
			this.picIDAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picIDAdm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picIDAdm.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picIDAdm.Location = new System.Drawing.Point(504, 45);
			this.picIDAdm.Name = "picIDAdm";
			this.picIDAdm.RealizarCaptura = true;
			this.picIDAdm.Size = new System.Drawing.Size(103, 122);
			this.picIDAdm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picIDAdm.TabIndex = 137;
			this.picIDAdm.TabStop = false;
			this.picIDAdm.Tag = "ID";
			this.picIDAdm.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picADAdm
			// 
			this.picADAdm.BackColor = System.Drawing.Color.White;
			this.picADAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picADAdm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picADAdm.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picADAdm.Location = new System.Drawing.Point(716, 45);
			this.picADAdm.Name = "picADAdm";
			this.picADAdm.RealizarCaptura = true;
			this.picADAdm.Size = new System.Drawing.Size(103, 122);
			this.picADAdm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picADAdm.TabIndex = 135;
			this.picADAdm.TabStop = false;
			this.picADAdm.Tag = "AD";
			this.picADAdm.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picQDAdm
			// 
			this.picQDAdm.BackColor = System.Drawing.Color.White;
			this.picQDAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picQDAdm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picQDAdm.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picQDAdm.Location = new System.Drawing.Point(822, 45);
			this.picQDAdm.Name = "picQDAdm";
			this.picQDAdm.RealizarCaptura = true;
			this.picQDAdm.Size = new System.Drawing.Size(103, 122);
			this.picQDAdm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picQDAdm.TabIndex = 134;
			this.picQDAdm.TabStop = false;
			this.picQDAdm.Tag = "QD";
			this.picQDAdm.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picPIAdm
			// 
			this.picPIAdm.BackColor = System.Drawing.Color.White;
			this.picPIAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picPIAdm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picPIAdm.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picPIAdm.Location = new System.Drawing.Point(398, 210);
			this.picPIAdm.Name = "picPIAdm";
			this.picPIAdm.RealizarCaptura = true;
			this.picPIAdm.Size = new System.Drawing.Size(103, 122);
			this.picPIAdm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picPIAdm.TabIndex = 133;
			this.picPIAdm.TabStop = false;
			this.picPIAdm.Tag = "PI";
			this.picPIAdm.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picIIAdm
			// 
			this.picIIAdm.BackColor = System.Drawing.Color.White;
			this.picIIAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picIIAdm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picIIAdm.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picIIAdm.Location = new System.Drawing.Point(504, 210);
			this.picIIAdm.Name = "picIIAdm";
			this.picIIAdm.RealizarCaptura = true;
			this.picIIAdm.Size = new System.Drawing.Size(103, 122);
			this.picIIAdm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picIIAdm.TabIndex = 132;
			this.picIIAdm.TabStop = false;
			this.picIIAdm.Tag = "II";
			this.picIIAdm.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picMIAdm
			// 
			this.picMIAdm.BackColor = System.Drawing.Color.White;
			this.picMIAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picMIAdm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picMIAdm.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picMIAdm.Location = new System.Drawing.Point(610, 210);
			this.picMIAdm.Name = "picMIAdm";
			this.picMIAdm.RealizarCaptura = true;
			this.picMIAdm.Size = new System.Drawing.Size(103, 122);
			this.picMIAdm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picMIAdm.TabIndex = 131;
			this.picMIAdm.TabStop = false;
			this.picMIAdm.Tag = "MI";
			this.picMIAdm.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picAIAdm
			// 
			this.picAIAdm.BackColor = System.Drawing.Color.White;
			this.picAIAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picAIAdm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picAIAdm.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picAIAdm.Location = new System.Drawing.Point(716, 210);
			this.picAIAdm.Name = "picAIAdm";
			this.picAIAdm.RealizarCaptura = true;
			this.picAIAdm.Size = new System.Drawing.Size(103, 122);
			this.picAIAdm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picAIAdm.TabIndex = 130;
			this.picAIAdm.TabStop = false;
			this.picAIAdm.Tag = "AI";
			this.picAIAdm.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// picQIAdm
			// 
			this.picQIAdm.BackColor = System.Drawing.Color.White;
			this.picQIAdm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picQIAdm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picQIAdm.HuellaDedo = Torbeto.Sim.Interfaz.Biometria.Rostro.Dedo.PULGAR_DERECHO;
			this.picQIAdm.Location = new System.Drawing.Point(822, 210);
			this.picQIAdm.Name = "picQIAdm";
			this.picQIAdm.RealizarCaptura = true;
			this.picQIAdm.Size = new System.Drawing.Size(103, 122);
			this.picQIAdm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picQIAdm.TabIndex = 129;
			this.picQIAdm.TabStop = false;
			this.picQIAdm.Tag = "QI";
			this.picQIAdm.TipoFotoCaptura = Torbeto.Sim.Interfaz.Biometria.Rostro.TipoFoto.HUELLA_DIGITAL;
			// 
			// FrmSolicitudCUEHuellas
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(983, 865);
			this.Controls.Add(this.txtsNumSolicitud);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.lblEsIgualHuellas_Adm);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label43);
			this.Controls.Add(this.label42);
			this.Controls.Add(this.nudPosicion);
			this.Controls.Add(this.btnSiguiente);
			this.Controls.Add(this.btnAnterior);
			this.Controls.Add(this.groupBox1);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(999, 904);
			this.MinimumSize = new System.Drawing.Size(999, 904);
			this.Name = "FrmSolicitudCUEHuellas";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CUE - Validación de Huellas";
			this.Load += new System.EventHandler(this.FrmSolicitudCUEHuellas_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudPosicion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctlFoto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picQI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picPI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picII)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picMI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picQD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picMD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picPD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctlFotoAdm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picPDAdm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picMDAdm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picIDAdm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picADAdm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picQDAdm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picPIAdm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picIIAdm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picMIAdm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAIAdm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picQIAdm)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		/// <summary>
		/// Upper group, placed at (12,35) on the form; it holds the principal person's photo,
		/// fingerprints, overlays, outlines and data box.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Shares the photo's location and size, 178x174 at (113,19), so once shown it covers the
		/// image; it has no text here, unlike its lower counterpart.
		/// </summary>
		private System.Windows.Forms.Label lbl_Adm_Foto;
		/// <summary>
		/// Each overlay matches its image exactly, e.g. this one and picQIAdm are both 103x122 at
		/// (822,210); all start hidden and use white bold text on black.
		/// </summary>
		private System.Windows.Forms.Label lbl_Adm_QI_10;
		private System.Windows.Forms.Label lbl_Adm_AI_9;
		private System.Windows.Forms.Label lbl_Adm_MI_8;
		private System.Windows.Forms.Label lbl_Adm_II_7;
		private System.Windows.Forms.Label lbl_Adm_PI_6;
		private System.Windows.Forms.Label lbl_Adm_QD_5;
		private System.Windows.Forms.Label lbl_Adm_AD_4;
		private System.Windows.Forms.Label lbl_Adm_MD_3;
		private System.Windows.Forms.Label lbl_Adm_ID_2;
		private System.Windows.Forms.Label lbl_Adm_PD_1;
		/// <summary>
		/// Personal data box at (8,195), under the photo; groupBox4 repeats it at the same spot for
		/// the matched person.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// Value labels have a Fixed3D border, bold dim-gray text and no text at design time, so
		/// they stay empty until filled at run time.
		/// </summary>
		private System.Windows.Forms.Label lblNacionalidadAdm;
		private System.Windows.Forms.Label lblsGeneroAdm;
		private System.Windows.Forms.Label lbldFechaNacimientoAdm;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblsSegundoApellidoAdm;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Caption labels are matched to values by position, not by name: this one reads "Nombres",
		/// lblLugarNacimiento "Primer Apellido", lblSexo "Tipo de Documento" and lblFechaNacimiento
		/// "Número de Documento".
		/// </summary>
		private System.Windows.Forms.Label lblCalMig;
		private System.Windows.Forms.Label lblsPrimerApellidoAdm;
		private System.Windows.Forms.Label lblNombreAdm;
		private System.Windows.Forms.Label lblLugarNacimiento;
		private System.Windows.Forms.Label lblnIdDocumentoAdm;
		private System.Windows.Forms.Label lblsNumDocumentoAdm;
		private System.Windows.Forms.Label lblSexo;
		private System.Windows.Forms.Label lblFechaNacimiento;
		/// <summary>
		/// Finger captions sit directly under each image, at y 168 in the top row and y 333 in the
		/// bottom row.
		/// </summary>
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		/// <summary>
		/// Placed at (3,16) in the group, so each shape's coordinates are offset by that amount
		/// from the group's own.
		/// </summary>
		private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
		/// <summary>
		/// Red 2-pixel outlines; with the container offset, rshValPersona01_PD at (394,29) and size
		/// 107x141 spans (397,45) to (504,186), framing picPDAdm and its caption that ends at y
		/// 185.
		/// </summary>
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPersona03_MD;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPersona04_AD;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPersona05_QD;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPersona07_II;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPersona08_MI;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPersona09_AI;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPersona_10_QI;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPersona06_PI;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPersona02_ID;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPersona01_PD;
		/// <summary>
		/// Lower group at (12,470); its finger rows sit 10 pixels lower than the upper group's (y
		/// 55 and 220 rather than 45 and 210).
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Same bounds as ctlFoto and starts hidden; its fixed text "FOTO  NO  ENCONTRADA" shows
		/// once it is made visible.
		/// </summary>
		private System.Windows.Forms.Label lbl_Coi_Foto;
		private System.Windows.Forms.Label lbl_Coi_ID_2;
		private System.Windows.Forms.Label lbl_Coi_QI_10;
		private System.Windows.Forms.Label lbl_Coi_AI_9;
		private System.Windows.Forms.Label lbl_Coi_MI_8;
		private System.Windows.Forms.Label lbl_Coi_II_7;
		private System.Windows.Forms.Label lbl_Coi_PI_6;
		private System.Windows.Forms.Label lbl_Coi_QD_5;
		private System.Windows.Forms.Label lbl_Coi_AD_4;
		private System.Windows.Forms.Label lbl_Coi_MD_3;
		private System.Windows.Forms.Label lbl_Coi_PD_1;
		/// <summary>
		/// Hidden at design time with placeholder text "."; it sits at (393,28) above the matched
		/// person's top finger row.
		/// </summary>
		private System.Windows.Forms.Label lblEsIgualHuellas_Coin;
		/// <summary>
		/// Holds the matched person's data; captions and values use the same coordinates as in
		/// groupBox3.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label lblNacionalidad;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblsGenero;
		private System.Windows.Forms.Label lbldFechaNacimiento;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label lblsSegundoApellido;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label lblsPrimerApellido;
		private System.Windows.Forms.Label lblNombre;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label lblnIdDocumento;
		private System.Windows.Forms.Label lblsNumDocumento;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label40;
		/// <summary>
		/// Like shapeContainer1, offset (3,16); for example rshValPerCoincidencia01_PD at (394,39)
		/// becomes (397,55) to (504,196), around picPD and its caption ending at y 195.
		/// </summary>
		private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer2;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPerCoincidencia_10_QI;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPerCoincidencia09_AI;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPerCoincidencia08_MI;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPerCoincidencia07_II;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPerCoincidencia06_PI;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPerCoincidencia03_MD;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPerCoincidencia04_AD;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPerCoincidencia05_QD;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPerCoincidencia02_ID;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rshValPerCoincidencia01_PD;
		/// <summary>
		/// Labelled "&lt;-" and "-&gt;", on either side of nudPosicion, with Click wired to
		/// btnAnterior_Click and btnSiguiente_Click.
		/// </summary>
		private System.Windows.Forms.Button btnAnterior;
		private System.Windows.Forms.Button btnSiguiente;
		/// <summary>
		/// Minimum and starting value are 1; Maximum is not set here, so it keeps NumericUpDown's
		/// default of 100, and ReadOnly blocks typed text while the arrows still change Value.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudPosicion;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Visible from the start, unlike its lower counterpart, at (591,441) just right of the
		/// navigation buttons, with placeholder text ".".
		/// </summary>
		private System.Windows.Forms.Label lblEsIgualHuellas_Adm;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Read-only box next to the caption "N° Solicitud CUE :".
		/// </summary>
		private System.Windows.Forms.TextBox txtsNumSolicitud;
		/// <summary>
		/// Face image with TipoFotoCaptura ROSTRO, Tag "F" and StretchImage sizing, so the photo
		/// fills all 178x174.
		/// </summary>
		private Torbeto.Sim.Interfaz.Biometria.Rostro ctlFoto;
		/// <summary>
		/// Fingerprint images with TipoFotoCaptura HUELLA_DIGITAL and Zoom sizing; Tag holds the
		/// same code as the field's name, e.g. "QI".
		/// </summary>
		private Torbeto.Sim.Interfaz.Biometria.Rostro picQI;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picPI;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picII;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picMI;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picAI;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picQD;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picAD;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picMD;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picID;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picPD;
		/// <summary>
		/// Upper group's face image, with the same settings and bounds as ctlFoto.
		/// </summary>
		private Torbeto.Sim.Interfaz.Biometria.Rostro ctlFotoAdm;
		/// <summary>
		/// Upper group's fingerprint images; Tags use the same codes as the lower group's, so Tag
		/// alone does not tell the two groups apart.
		/// </summary>
		private Torbeto.Sim.Interfaz.Biometria.Rostro picPDAdm;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picMDAdm;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picIDAdm;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picADAdm;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picQDAdm;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picPIAdm;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picIIAdm;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picMIAdm;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picAIAdm;
		private Torbeto.Sim.Interfaz.Biometria.Rostro picQIAdm;
	}
}
